/*
 * Looks up one company's contract, decrypts its temporary expiry date, and returns the contract
 * with its date fields and active flag decrypted as a DataTable, but only while that expiry date
 * has not passed. The context is created per call and disposed once the rows are copied out.
 */
using System;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data;
using System.Security;
using System.Security.Cryptography;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelSecurityManager : ModelBase
    {
        //Metodo para consultar toda la información de un contrato Activo basado en la fecha_vencimiento_temporal si esta es mayor o igual a la actual
        public DataTable GetContactUserInfo(int CompanyID)
        {
            ElrerioDataContext Database = new ElrerioDataContext();
            try
            {
                // SingleOrDefault throws if the company has more than one contract. The date is
                // read once, so the later date test is the same for every row: if it is yesterday,
                // the table comes back empty.
                var datequery = Convert.ToDateTime(Decrypt(Database.Contratos.Where(C => C.id_empresa == CompanyID).Select(C => C.fecha_vencimiento_temporal).SingleOrDefault()));
                // The active flag is matched in its stored encrypted form, not decrypted.
                return Database.Contratos.Where(C => C.bit_activo == "DqY5fsGLUXZ/TGbzoeTi/A===" && datequery >= DateTime.Now && C.id_empresa == CompanyID).Select(C => new
                {
                    C.id_contrato,
                    C.id_tipo_licencia,
                    C.id_empresa,
                    C.nombre_vendedor,
                    C.email_vendedor,
                    C.telefono_vendedor,
                    C.primer_nombre_contacto,
                    C.segundo_nombre_contacto,
                    C.apellido_paterno_contacto,
                    C.apellido_materno_contacto,
                    C.email_contacto,
                    C.telefono_contacto,
                    fecha_registro = Decrypt(C.fecha_registro),
                    fecha_inicio = Decrypt(C.fecha_inicio),
                    fecha_vencimiento = Decrypt(C.fecha_vencimiento),
                    fecha_vencimiento_temporal = Decrypt(C.fecha_vencimiento_temporal),
                    C.no_evaluaciones_contratadas,
                    C.no_evaluaciones_disponibles,
                    bit_activo = Decrypt(C.bit_activo),
                    C.bit_cancelado
                }).AsDataTable();
            }
            finally
            {
                // The return value is built by AsDataTable before this runs, so the rows exist
                // before the context is disposed.
                if (Database != null)
                    Database.Dispose();
            }
        }
    }
}

/*
 * Reads licence data for a company as DataTable results: the seats per role of its active
 * contracts, and the role codes of its active users. Each method joins tables in the database,
 * lists the rows, and hands them to AsDataTable before its context is disposed. The seat counts
 * are turned into numbers in memory, after ToList.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// The user seats of each role in the company's active contract: role id, code and name,
        /// seats contracted, available and in total, contract and licence type with its code (codigoLicencia).
        /// </summary>
        public DataTable GetInfoRolesByCompany(int companyID)
        {
            // A new context per call; the DataTable is fully built before the using block disposes
            // it.
            using (var context = new ElrerioDataContext())
            {
                // Inner joins drop contracts that have no role rows or no licence type. A company
                // with several active contracts gets rows for each one. After ToList the seat
                // counts are converted in .NET, with null read as 0: null gives 0 and "12" gives
                // 12, while non-numeric text makes Convert.ToInt32 throw a FormatException.
                return (from CON in context.Contratos
                        join CUS in context.Contratos_Usuarios on CON.id_contrato equals CUS.id_contrato
                        join ROL in context.Rol on CUS.id_rol equals ROL.id_rol
                        join TL in context.Tipo_Licencia on CON.id_tipo_licencia equals TL.id_tipo_licencia
                        where CON.id_empresa == companyID && CON.bit_activo == "Activo"
                        orderby ROL.id_rol
                        select new { ROL.id_rol, ROL.codigo, ROL.descripcion, CUS.usuarios_contratados, CUS.usuarios_disponibles, CUS.usuarios_totales, CON.id_contrato, CON.id_tipo_licencia, codigoLicencia = TL.codigo })
                       .ToList()
                       .Select(r => new
                       {
                           r.id_rol,
                           r.codigo,
                           r.descripcion,
                           usuarios_contratados = Convert.ToInt32(r.usuarios_contratados ?? "0"),
                           usuarios_disponibles = Convert.ToInt32(r.usuarios_disponibles ?? "0"),
                           usuarios_totales = Convert.ToInt32(r.usuarios_totales ?? "0"),
                           r.id_contrato,
                           r.id_tipo_licencia,
                           r.codigoLicencia
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// The company's active users with the code of each of their roles.
        /// </summary>
        public DataTable GetInfoRolesUsers(int companyID)
        {
            // The context stays open until ToList has read every row.
            using (var context = new ElrerioDataContext())
            {
                // A user with several roles gives one row per role, and inactive users are left
                // out.
                return (from U in context.Usuario
                        join UR in context.Usuario_Roles on U.id_usuario equals UR.id_usuario
                        join ROL in context.Rol on UR.id_rol equals ROL.id_rol
                        where U.id_empresa == companyID && U.bit_activo
                        select new { U.id_usuario, ROL.codigo }).ToList().AsDataTable();
            }
        }
    }
}

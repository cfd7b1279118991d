/*
 * Builds a table of the given company's active contracts, one row per contract from joining
 * Empresa and Contratos. Each row also holds the contracted and available user counts for the role
 * codes FA, SP and CN, read from Contratos_Usuarios through Rol. The query runs in a short-lived
 * data context and becomes a DataTable through the AsDataTable extension before that context is
 * disposed.
 */
using System.Linq;
using System.Data;
using System.Web;
using System.Web.UI;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Metodo que devuelve todos los datos de la empresa actual.
        /// </summary>
        /// <param name="companyID">ID de la empresa actual</param>
        public DataTable GetCurrentCompanyInformation(int companyID)
        {
            // The context lives only for this call, and AsDataTable is called inside the block so
            // the query runs before the context is disposed.
            using (var context = new ElrerioDataContext())
            {
                // Allows the command up to 240 seconds, since each contract row carries six
                // correlated subqueries.
                context.CommandTimeout = 240;
                // Only contracts whose bit_activo text equals "Activo" are kept, so a company with
                // two active contracts yields two rows and a company with none yields no rows.
                return
                    (
                        from EMP in context.Empresa
                        join CON in context.Contratos on EMP.id_empresa equals CON.id_empresa
                        where EMP.id_empresa == companyID && CON.bit_activo == "Activo"
                        select new
                        {
                            // Each pair of subqueries reads the same Contratos_Usuarios row for
                            // one role code, and SingleOrDefault gives the type's default when the
                            // contract has no row for that role; for example, a contract with only
                            // FA and SP rows gets default CN counts.
                            id_contrato = CON.id_contrato,
                            id_tipo_licencia = CON.id_tipo_licencia,
                            usuarios_FA_contratados =
                                (from CUS in context.Contratos_Usuarios join ROL in context.Rol on CUS.id_rol equals ROL.id_rol
                                 where CUS.id_contrato == CON.id_contrato && ROL.codigo == "FA"
                                 select CUS.usuarios_contratados).SingleOrDefault(),
                            usuarios_FA_disponibles =
                                (from CUS in context.Contratos_Usuarios join ROL in context.Rol on CUS.id_rol equals ROL.id_rol
                                 where CUS.id_contrato == CON.id_contrato && ROL.codigo == "FA"
                                 select CUS.usuarios_disponibles).SingleOrDefault(),
                            usuarios_SP_contratados =
                                (from CUS in context.Contratos_Usuarios join ROL in context.Rol on CUS.id_rol equals ROL.id_rol
                                 where CUS.id_contrato == CON.id_contrato && ROL.codigo == "SP"
                                 select CUS.usuarios_contratados).SingleOrDefault(),
                            usuarios_SP_disponibles =
                                (from CUS in context.Contratos_Usuarios join ROL in context.Rol on CUS.id_rol equals ROL.id_rol
                                 where CUS.id_contrato == CON.id_contrato && ROL.codigo == "SP"
                                 select CUS.usuarios_disponibles).SingleOrDefault(),                             
                            usuarios_CN_contratados =
                                (from CUS in context.Contratos_Usuarios join ROL in context.Rol on CUS.id_rol equals ROL.id_rol
                                 where CUS.id_contrato == CON.id_contrato && ROL.codigo == "CN"
                                 select CUS.usuarios_contratados).SingleOrDefault(),
                            usuarios_CN_disponibles =
                                (from CUS in context.Contratos_Usuarios join ROL in context.Rol on CUS.id_rol equals ROL.id_rol
                                 where CUS.id_contrato == CON.id_contrato && ROL.codigo == "CN"
                                 select CUS.usuarios_disponibles).SingleOrDefault()
                        }).AsDataTable();
            }
        }
    }
}

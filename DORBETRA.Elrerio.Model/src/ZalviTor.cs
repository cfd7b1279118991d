/*
 * Builds report DataTables for the profile and comparison screens. Two methods each open a fresh
 * ElrerioDataContext, run a LINQ query and convert it with AsDataTable, disposing the context in
 * finally. The third passes its arguments straight to InteractiveBusinessComponent.
 */
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{  public partial class ModelReports : ModelBase
   {
        public DataTable GetPuestoNivelFromPerfil( int profileID ) {   
            ElrerioDataContext dataContext;
            dataContext = new ElrerioDataContext();
            try {
                // An inner join, so a Puesto whose id_nivel_organizacional has no matching
                // Nivel_Organizacional row is left out.
                var puestoNivelQuery = from PTO in dataContext.Puesto join NO in dataContext.Nivel_Organizacional on PTO.id_nivel_organizacional equals NO.id_nivel_organizacional
                           where PTO.id_perfil == profileID
                           select new {
                                puesto = PTO.nombre,
                                nivel = NO.nombre
                            };
                // AsDataTable is called inside try, so it runs before finally disposes the
                // context.
                return puestoNivelQuery.AsDataTable();
            }
            finally {
                if (dataContext != null) { dataContext.Dispose();}
            }    
        }
        public DataTable GetCompareExcelResults( int userID, int perfilID, int companyID ) {
            // A new component is created on every call, and all three ids are passed unchanged.
            return new DORBETRA.Olympus.Model.BusinessLogic.InteractiveBusinessComponent().GetCompareExcelResults( userID, perfilID, companyID );
        }

        public DataTable GetPerfilesComparativo( int userID ) {
            ElrerioDataContext dataContext;
            dataContext = new ElrerioDataContext();
            try {
                // Distinct compares the anonymous rows by id_perfil, so five competency rows for
                // profile 7 give one row.
                var perfilesQuery = ( from TRCP in dataContext.Temporal_Resultado_Competencia_Persona
                             where TRCP.id_usuario == userID
                             select new {
                                 id_perfil = TRCP.id_perfil
                             } ).Distinct();
                return perfilesQuery.AsDataTable();
            }
            finally {
                if (dataContext != null) {dataContext.Dispose();}
            }            
        }

    }
}

using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelJobPositions : ModelBase
    {
        /// <summary>
        /// Job positions of the company (or of the ";"-separated selected companies) as id and
        /// name, filtered by administrative element, level, generic flag and segment when given.
        /// </summary>
        public Dictionary<string, string> GetJobPositionsDDL(int companyID, int? administrativeElementID, int? levelID, bool? generic, bool forConsultancy, int? segmentId, string SelectedCompanies = "")
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                List<int> companies = SelectedCompanies.Length > 0 ? SelectedCompanies.Split(';').Select(n => int.Parse(n)).ToList() : new List<int> { companyID };
                return (from pue in context.Puesto
                        join PE in context.Puesto_Empresa on pue.id_puesto equals PE.id_puesto
                        where companies.Contains(PE.id_empresa)
                              && (levelID == null || pue.id_nivel_organizacional == levelID)
                              && (administrativeElementID == null || (pue.id_elemento_ua ?? 0) == administrativeElementID)
                              && (generic == null || pue.bit_generico == generic)
                              && (segmentId == null || context.Puesto_Segmento.Any(s => s.id_puesto == pue.id_puesto && s.id_segmento == segmentId))
                        orderby pue.nombre
                        select new { pue.id_puesto, pue.nombre }).Distinct().ToList()
                       .ToDictionary(p => p.id_puesto.ToString(), p => p.nombre);
            }
        }

        /// <summary>
        /// What the level of the company uses for a job position: for a test code (P2, P5, P6)
        /// the norm (baremo) of that test among the level's norms, for "COM" the level's active
        /// competence configuration. Null when there is none.
        /// </summary>
        private int? GetParametersJB(int companyID, int? levelID, string code)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                if (code == "COM")
                    return context.Nivel_Configuracion_Comp
                        .Where(n => n.id_empresa == companyID && n.id_nivel_organizacional == levelID && n.bit_activa == true)
                        .Select(n => (int?)n.id_configuracion_comp).FirstOrDefault();

                return (from BEN in context.Baremo_Equivalente_Nivel
                        join BEB in context.Baremo_Equivamente_Baremo on BEN.id_baremos_equivalente equals BEB.id_baremo_equivalente
                        join B in context.Baremo on BEB.id_baremo equals B.id_baremo
                        join P in context.Prueba on B.id_prueba equals P.id_prueba
                        where BEN.id_empresa == companyID && BEN.id_nivel_organizacional == levelID && P.abreviatura == code
                        select (int?)B.id_baremo).FirstOrDefault();
            }
        }
    }
}

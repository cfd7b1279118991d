using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Competence reads and changes of the competence model and interview screens.
    /// </summary>
    public partial class ModelCompetences : ModelBase
    {
        /// <summary>
        /// Each company of the company's corporate group whose model holds a competence with the
        /// same code, with that company's own competence id.
        /// </summary>
        public DataTable GetCompanyByCorporativeWithCompetence(int companyID, int competenceID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                string code = context.Var_Competencias.Where(v => v.id_var_competencia == competenceID).Select(v => v.code).FirstOrDefault();
                var corporates = context.Corporativo.Where(c => c.id_empresa == companyID).Select(c => c.id_corporativo);
                return (from CE in context.Corporativo_Empresa
                        join M in context.Modelo on CE.id_empresa equals M.id_empresa
                        join MC in context.Modelo_Competencias on M.id_modelo equals MC.id_modelo
                        join VC in context.Var_Competencias on MC.id_var_competencia equals VC.id_var_competencia
                        where corporates.Contains(CE.id_corporativo) && VC.code == code
                        select new { CE.id_empresa, VC.id_var_competencia }).Distinct().ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The competences of one type switched on in the company's model.
        /// </summary>
        public DataTable GetActiveCompetencesbyType(int companyID, int typeID)
        {
            DataTable competences = GetModelCompetencesByType(companyID, typeID);
            foreach (DataRow row in competences.Select("bit_activa IS NULL OR bit_activa = false"))
                competences.Rows.Remove(row);
            return competences;
        }

        /// <summary>
        /// Switches a competence of a model on or off.
        /// </summary>
        public void CompetenceUpdateStatus(int modelID, int competenceID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Modelo_Competencias competence = context.Modelo_Competencias.Single(mc => mc.id_modelo == modelID && mc.id_var_competencia == competenceID);
                competence.bit_activa = !(competence.bit_activa == true);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// The interpretations written for a competence at a level of the company, one per pair of
        /// competence range and profile range.
        /// </summary>
        public DataTable GetInterpretationList(int companyID, int levelID, int competenceID)
        {
            using (ElrerioDataContext db = new ElrerioDataContext())
            {
                return db.Interpretacion_Competencias.Where(ic => ic.id_empresa == companyID && ic.id_nivel_organizacional == levelID && ic.id_var_competencia == competenceID)
                         .OrderBy(ic => ic.id_rango_competencia).ThenBy(ic => ic.id_rango_perfil_competencia)
                         .Select(ic => new { ic.id_rango_competencia, ic.id_rango_perfil_competencia, ic.interpretacion_empresa, ic.interpretacion_evaluado })
                         .ToList().AsDataTable();
            }
        }
    }

    public partial class ModelTalentManagement : ModelBase
    {
        /// <summary>
        /// The competences switched on in the company's model, by id.
        /// </summary>
        public Dictionary<int, string> GetCompetencesActives(int companyID)
        {
            Dictionary<int, string> competences = new Dictionary<int, string>();
            foreach (DataRow row in new ModelCompetences().GetModelCompetencesByType(companyID, 1).Rows)
                if (row["bit_activa"] != System.DBNull.Value && (bool)row["bit_activa"] && !competences.ContainsKey((int)row["id_var_competencia"]))
                    competences.Add((int)row["id_var_competencia"], row["nombre"].ToString());
            return competences;
        }
    }
}

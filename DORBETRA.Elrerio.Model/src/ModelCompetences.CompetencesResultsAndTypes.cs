using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelCompetences : ModelBase
    {
        private ElrerioDataContext db;

        /// <summary>
        /// The one context that the competence calculation queries (their joins need one).
        /// </summary>
        private ElrerioDataContext Db
        {
            get { return db ?? (db = new ElrerioDataContext()); }
        }

        /// <summary>
        /// The exam results that CalculateCompetencesResult works on.
        /// </summary>
        public CompetencesCalculationInput GeneralController { get; set; } = new CompetencesCalculationInput();

        /// <summary>
        /// Competences measured by the WarTest and MDIO tests, as CalculateCompetencesResult computes them.
        /// </summary>
        public List<Detalle_Competencias> CompetenceWorTestOrMTOI { get; set; }

        /// <summary>
        /// Calculates and stores the competence results of a person process (the process's job
        /// position decides the level and its active competence configuration), then their
        /// recommendations, development courses and technical courses. Returns the results with
        /// their texts decrypted, or null when the process has no job position.
        /// </summary>
        public DataTable CalculateCompetencesResults(int processID, int companyID, bool tree)
        {
            int configCompId = 0;
            int levelId = 0;
            string calculationKey;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int? jobPositionID = context.Persona_Proceso.Where(pp => pp.id_persona_proceso == processID).Select(pp => pp.id_puesto).FirstOrDefault();
                if (jobPositionID == null)
                    return null;

                levelId = context.Puesto.Where(p => p.id_puesto == jobPositionID).Select(p => p.id_nivel_organizacional).FirstOrDefault() ?? 0;
                configCompId = context.Nivel_Configuracion_Comp
                    .Where(n => n.id_empresa == companyID && n.id_nivel_organizacional == levelId && n.bit_activa == true)
                    .Select(n => n.id_configuracion_comp).FirstOrDefault();
                calculationKey = (from PE in context.Parametros_Empresa
                                  join EPE in context.Empresa_Parametros_Empresa on PE.id_parametro equals EPE.id_parametro
                                  where EPE.id_empresa == companyID && PE.nombre_parametro == "gXHd8Hde2lEElc8fXEF83g=="
                                  select EPE.valor).ToList()[0];
            }
            int calculationType = int.Parse(Decrypt(calculationKey));

            var rules = new InteractiveBusinessComponent();
            DataTable result = tree ? rules.CalculateTreeResult(processID, configCompId, companyID, levelId)
                                    : rules.CalculateCompetencesResult(processID, configCompId, companyID, levelId);
            rules.CalculateCompetencesResultsRecomendations(processID, companyID);
            rules.CalculateCompetencesResultsCourses(processID, companyID, false, calculationType);
            rules.CalculateCompetencesResultsCourses(processID, companyID, true, calculationType);
            CalculateCompetencesResultsTechnicalCourses(processID, companyID);

            foreach (DataRow row in result.Rows)
            {
                foreach (string column in new[] { "Competencia", "Var1", "Var2" })
                    if (result.Columns.Contains(column))
                        row[column] = Decrypt(row[column].ToString());
            }
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// The competence types used by the competence model of a level of the company.
        /// </summary>
        public DataTable CompetencesGetType(int companyID, int levelID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from M in context.Modelo
                        join MCN in context.Modelo_Competencias_Nivel on M.id_modelo equals MCN.id_modelo
                        join VC in context.Var_Competencias on MCN.id_var_competencia equals VC.id_var_competencia
                        join TC in context.Tipo_Competencia on VC.id_tipo_competencia equals TC.id_tipo_competencia
                        where M.id_empresa == companyID && MCN.id_nivel_organizacional == levelID
                        select new { TC.id_tipo_competencia, nombre = Decrypt(TC.nombre) }).Distinct().AsDataTable();
            }
        }

        /// <summary>
        /// The competences of one type in the model of a level of the company, in the model's
        /// order; onlyActive leaves out those switched off in the model.
        /// </summary>
        public DataTable VariablesGetComp(int companyID, int levelID, int typeID, bool onlyActive)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from M in context.Modelo
                        join MCN in context.Modelo_Competencias_Nivel on M.id_modelo equals MCN.id_modelo
                        join MC in context.Modelo_Competencias on new { MCN.id_modelo, MCN.id_var_competencia } equals new { MC.id_modelo, MC.id_var_competencia }
                        join VC in context.Var_Competencias on MC.id_var_competencia equals VC.id_var_competencia
                        where M.id_empresa == companyID && MCN.id_nivel_organizacional == levelID && VC.id_tipo_competencia == typeID
                              && (!onlyActive || MC.bit_activa == true)
                        orderby MCN.orden
                        select new { VC.id_var_competencia, VC.nombre, VC.descripcion, MC.bit_central, MC.bit_activa, MCN.orden })
                       .ToList()
                       .Select(c => new { c.id_var_competencia, nombre = Decrypt(c.nombre), descripcion = Decrypt(c.descripcion), c.bit_central, c.bit_activa, c.orden })
                       .AsDataTable();
            }
        }

        /// <summary>
        /// The competences of one type in the company's competence model, with their state in it.
        /// </summary>
        public DataTable GetModelCompetencesByType(int companyID, int typeID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from M in context.Modelo
                        join MC in context.Modelo_Competencias on M.id_modelo equals MC.id_modelo
                        join VC in context.Var_Competencias on MC.id_var_competencia equals VC.id_var_competencia
                        where M.id_empresa == companyID && VC.id_tipo_competencia == typeID
                        orderby MC.orden
                        select new { M.id_modelo, VC.id_var_competencia, VC.nombre, VC.descripcion, MC.bit_activa, MC.bit_central, MC.orden })
                       .ToList()
                       .Select(c => new { c.id_modelo, c.id_var_competencia, nombre = Decrypt(c.nombre), descripcion = Decrypt(c.descripcion), c.bit_activa, c.bit_central, c.orden })
                       .AsDataTable();
            }
        }
    }

    public partial class ModelCompetences
    {
        /// <summary>
        /// The competence results of a person process, one row per competence: the person's
        /// identifier, the competence, its value and its yield.
        /// </summary>
        public DataTable GetCompetencesByPersonProcessID(int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from R in context.Resultado_Competencia_Persona_Proceso
                        join PP in context.Persona_Proceso on R.id_persona_proceso equals PP.id_persona_proceso
                        join P in context.Persona on PP.id_persona equals P.id_persona
                        join VC in context.Var_Competencias on R.id_var_competencia equals VC.id_var_competencia
                        where R.id_persona_proceso == personProcessID
                        select new { P.identificador_personal, VC.nombre, R.valor, R.rendimiento }).ToList()
                       .Select(r => new { r.identificador_personal, competencia = Decrypt(r.nombre), r.valor, r.rendimiento })
                       .AsDataTable();
            }
        }
    }

    /// <summary>
    /// Exam results a competence calculation reads.
    /// </summary>
    public class CompetencesCalculationInput
    {
        public List<CleaverVariableResult> CleaverResultPorTest { get; set; } = new List<CleaverVariableResult>();
    }

    /// <summary>
    /// Percentile of one Cleaver variable for one calculation type.
    /// </summary>
    public class CleaverVariableResult
    {
        public int id_var_psicometrica { get; set; }
        public int id_tipo_calculo_cleaver { get; set; }
        public double percentil_valor { get; set; }
    }
}

/*
 * Reads and applies the psychometric setup of a company's organizational levels and positions.
 * BaremosTable builds one row per test and equivalent norm, marked against the level's norms and
 * the weights of one psychometric configuration. The level and position entry points first find
 * that configuration and then call it. ProcessesOf turns a company plus an optional level or
 * position into person process ids, which feed the candidate lookup, the scheduling of newly added
 * tests and the recalculations. Each public method opens and disposes its own data context, and
 * the recalculation gathers its ids before the context closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Configuracion psicometrica de un nivel organizacional o un puesto: baremos, pesos de las
    /// pruebas y recalculo de los candidatos.
    /// </summary>
    public partial class ModelPsychometric
    {
        /// <summary>
        /// Un renglon por prueba y baremo equivalente: activo cuando el nivel lo usa, existe y peso
        /// cuando la prueba esta en la configuracion activa (configPsiID), operario de esa configuracion.
        /// </summary>
        private DataTable BaremosTable(ElrerioDataContext context, int companyID, int levelID, int positionID, int configPsiID)
        {
            // The equivalent norms this company assigned to the level; a row's activo is true only
            // when its norm id is in this list.
            List<int> levelBaremos = context.Baremo_Equivalente_Nivel.Where(b => b.id_empresa == companyID && b.id_nivel_organizacional == levelID).Select(b => b.id_baremos_equivalente).ToList();
            // The tests and weights of the chosen configuration. Callers pass 0 when they found no
            // configuration row.
            var weights = context.Prueba_Configuracion_Psi.Where(p => p.id_configuracion_psi == configPsiID).Select(p => new { p.id_prueba, p.peso }).ToList();
            // useCleaverOperario is nullable, so a null value or a missing configuration gives
            // false. The same value is copied onto every row.
            bool operario = context.Configuracion_Psi.Where(c => c.id_configuracion_psi == configPsiID).Select(c => c.useCleaverOperario).FirstOrDefault() ?? false;
            // The join walks from a test through its baremos and the bridge table to the
            // equivalent norms. Distinct collapses the duplicates that appear when several baremos
            // of one test lead to the same equivalent norm.
            var rows = (from P in context.Prueba
                        join B in context.Baremo on P.id_prueba equals B.id_prueba
                        join BEB in context.Baremo_Equivamente_Baremo on B.id_baremo equals BEB.id_baremo
                        join BE in context.Baremo_Equivalente on BEB.id_baremo_equivalente equals BE.id_baremo_equivalente
                        orderby P.orden, P.id_prueba, BE.id_baremo_equivalente
                        select new { P.id_prueba, prueba = P.nombre, P.abreviatura, BE.codigo, BE.id_baremo_equivalente }).Distinct().ToList();
            // Rows are sorted again in memory by test id only; OrderBy is stable, so rows of one
            // test keep the order in which they arrived. The peso is cast to decimal? so that a
            // missing test gives null and then 0m. Example: test 5 reaches equivalents 2 and 3,
            // the level uses 3, and the configuration weighs test 5 at 40. This gives (5, 2,
            // activo false, existe true, peso 40) and (5, 3, activo true, existe true, peso 40). A
            // test outside the configuration gets existe false and peso 0.
            return rows.OrderBy(r => r.id_prueba).Select(r => new
            {
                r.id_prueba,
                r.prueba,
                r.abreviatura,
                r.codigo,
                r.id_baremo_equivalente,
                activo = levelBaremos.Contains(r.id_baremo_equivalente),
                existe = weights.Any(w => w.id_prueba == r.id_prueba),
                peso = weights.Where(w => w.id_prueba == r.id_prueba).Select(w => (decimal?)w.peso).FirstOrDefault() ?? 0m,
                operario,
                id_empresa = companyID,
                id_nivel_organizacional = levelID,
                id_puesto = positionID
            }).ToList().AsDataTable();
        }

        /// <summary>
        /// The level view: rows carry id_puesto 0, and the configuration is the level's in this
        /// company.
        /// </summary>
        public DataTable GetBaremosByLevelOrganizationalAndCompany(int companyID, int levelID)
        {
            // Only the first configuration row is read; with no row, 0 is passed on as the
            // configuration id.
            DataTable config = GetConfigByLevelOrganizationalAndCompany(companyID, levelID);
            using (ElrerioDataContext context = new ElrerioDataContext())
                return BaremosTable(context, companyID, levelID, 0, config.Rows.Count > 0 ? (int)config.Rows[0]["id_configuracion_psi"] : 0);
        }

        /// <summary>
        /// Los baremos del nivel del puesto con los pesos de la configuracion psicometrica del puesto.
        /// </summary>
        public DataTable GetConfigPsiPuesto(int companyID, int positionID)
        {
            // The configuration is looked up by position alone; companyID only filters the level's
            // norms.
            DataTable config = GetConfigPsiPuestoByIdPuesto(positionID);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The norms come from the position's level. A missing position or a null level
                // gives level 0.
                int levelID = context.Puesto.Where(p => p.id_puesto == positionID).Select(p => p.id_nivel_organizacional).FirstOrDefault() ?? 0;
                return BaremosTable(context, companyID, levelID, positionID, config.Rows.Count > 0 ? (int)config.Rows[0]["id_configuracion_psi"] : 0);
            }
        }

        /// <summary>
        /// Configuraciones de competencias de la empresa (id, nombre).
        /// </summary>
        public Dictionary<string, string> GetCompetencesConfigurations(int companyID)
        {
            // ToList runs the query first, so Decrypt is applied in memory to each name rather
            // than inside the SQL. Keys are the configuration ids as strings.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return context.Configuracion_Comp.Where(c => c.id_empresa == companyID).ToList()
                    .ToDictionary(c => c.id_configuracion_comp.ToString(), c => Decrypt(c.nombre));
        }

        /// <summary>
        /// Pruebas que la configuracion de competencias necesita en la bateria (id_prueba).
        /// </summary>
        public DataTable GetPruebasNivelOrg(int companyID, int competenceConfigID)
        {
            // One row per required-test record, with the single column id_prueba; repeated tests
            // are not merged.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from n in context.GetTable<Configuracion_Comp_Pruebas_Necesarias>()
                        where n.id_empresa == companyID && n.id_configuracion_comp == competenceConfigID
                        select new { n.id_prueba }).AsDataTable();
        }

        /// <summary>
        /// A process's position is its own id_puesto when set, otherwise its vacancy's; the company
        /// always comes from the vacancy. A null level or position means no filter on that field,
        /// and the inner join drops processes whose effective position has no Puesto row. Example:
        /// levelID 4 and positionID null give every process in the company's vacancies whose
        /// effective position sits at level 4.
        /// </summary>
        private List<int> ProcessesOf(ElrerioDataContext context, int companyID, int? levelID, int? positionID)
        {
            return (from PP in context.Persona_Proceso
                    join V in context.Vacante on PP.id_vacante equals V.id_vacante
                    join P in context.Puesto on (PP.id_puesto ?? V.id_puesto) equals P.id_puesto
                    where V.id_empresa == companyID && (levelID == null || P.id_nivel_organizacional == levelID) && (positionID == null || P.id_puesto == positionID)
                    select PP.id_persona_proceso).ToList();
        }

        /// <summary>
        /// Examenes Cleaver contestados (id_examen_persona, id_persona_proceso) de los procesos del nivel o
        /// del puesto en la empresa.
        /// </summary>
        public DataTable GetCandidatosRecalcular(int companyID, int? levelID, int? positionID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The ids are loaded first and then used through Contains as an id list in the
                // exam query.
                List<int> processes = ProcessesOf(context, companyID, levelID, positionID);
                // Only completed exams of the test with abbreviation "P1" qualify, and there is
                // one row per exam link of a process.
                return (from X in context.Persona_Proceso_Examen
                        join E in context.Examen_persona on X.id_examen_persona equals E.id_examen_persona
                        join C in context.Cuestionario on E.id_cuestionario equals C.id_cuestionario
                        join P in context.Prueba on C.id_prueba equals P.id_prueba
                        where processes.Contains(X.id_persona_proceso) && E.completada == true && P.abreviatura == "P1"
                        select new { X.id_examen_persona, X.id_persona_proceso }).AsDataTable();
            }
        }

        /// <summary>
        /// Programa a los procesos abiertos del nivel (o del puesto) las pruebas que la nueva bateria
        /// agrega respecto de la anterior.
        /// </summary>
        public void InsertaNuevasPruebasCambioBateria(int companyID, int levelID, int positionID, List<int> batteryBefore)
        {
            // The tests of the current configuration that were not in the battery before; a null
            // earlier battery makes every current test new. Example: before [1, 2] and current [2,
            // 3, 5] give [3, 5].
            List<int> added = ObtieneConfiguracionActual(companyID, levelID, positionID).Where(t => batteryBefore == null || !batteryBefore.Contains(t)).ToList();
            if (added.Count == 0)
                return;
            int[] processes;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A positionID of 0 selects the whole level. Any other value selects that position
                // only and ignores levelID.
                List<int> all = ProcessesOf(context, companyID, positionID == 0 ? (int?)levelID : null, positionID == 0 ? null : (int?)positionID);
                // Of those processes, only the ones with id_estatus_proceso 1 receive the new
                // tests.
                processes = context.Persona_Proceso.Where(pp => all.Contains(pp.id_persona_proceso) && pp.id_estatus_proceso == 1).Select(pp => pp.id_persona_proceso).ToArray();
            }
            if (processes.Length == 0)
                return;
            ArrayList tests = new ArrayList();
            // Each new test is scheduled in interactive mode, active and not retaken.
            foreach (int test in added)
                tests.Add(new ConfigExamenPersona { TestID = test, InteractiveMode = true, Active = true, Retaked = false, RetakedExamID = null });
            // All chosen processes and all new tests go to a single SavePsychometricTest call.
            SavePsychometricTest(processes, tests, false, companyID, false);
        }

        /// <summary>
        /// Recalcula los resultados de las pruebas cambiadas (id_nivel_organizacional, id_prueba por
        /// renglon) de los procesos del nivel, y sus competencias cuando se muestran.
        /// </summary>
        public void RecalculateNivel(DataTable changes, int companyID, bool showPsychometrics, bool showCompetences, int companyIDCalculate)
        {
            // Each row repeats the full pass over its level's processes. Two changed tests at one
            // level therefore recalculate the same processes twice, competences included.
            foreach (DataRow row in changes.Rows)
                Recalculate(companyID, (int)row["id_nivel_organizacional"], null, (int)row["id_prueba"], showPsychometrics, showCompetences, companyIDCalculate);
        }

        /// <summary>
        /// Recalcula todas las pruebas de los procesos del puesto, y sus competencias cuando se muestran.
        /// </summary>
        public void RecalularPuesto(int positionID, bool showPsychometrics, bool showCompetences, int companyID, int companyIDCalculate)
        {
            // No level filter and no test, so the code passed to RecalculateResults is null.
            Recalculate(companyID, null, positionID, null, showPsychometrics, showCompetences, companyIDCalculate);
        }

        private void Recalculate(int companyID, int? levelID, int? positionID, int? testID, bool showPsychometrics, bool showCompetences, int companyIDCalculate)
        {
            List<int> processes;
            string code;
            // The ids and the test code are read before the context is disposed; the per-process
            // work below runs without it.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                processes = ProcessesOf(context, companyID, levelID, positionID);
                // The test is identified to RecalculateResults by its abbreviation; an unknown
                // testID also gives null.
                code = testID == null ? null : context.Prueba.Where(p => p.id_prueba == testID).Select(p => p.abreviatura).FirstOrDefault();
            }
            // One component instance serves every process in the loop.
            InteractiveBusinessComponent interactive = new InteractiveBusinessComponent();
            foreach (int process in processes)
            {
                if (showPsychometrics)
                    interactive.RecalculateResults(process, code);
                // Competences are computed with companyIDCalculate, not the companyID used to find
                // the processes, and a new ModelCompetences is made for each process.
                if (showCompetences)
                    new ModelCompetences().CalculateCompetencesResults(process, companyIDCalculate, false);
            }
        }
    }
}

/*
 * Schedules psychometric exams for a person process and answers questions about its results and
 * configuration. ProgramJobPositionTests is the public entry point. It takes the tests from the
 * job position's active configuration, or else from its organizational level, and adds the extra
 * tests. When retaking is allowed, it looks up the person's latest completed exam of each test in
 * another process. It then passes one ConfigExamenPersona per test to SavePsychometricTest. The
 * private helpers create or update one exam (operationNewTests), link an earlier exam and score it
 * (operationRetakeTests), or drop unanswered exams of tests no longer wanted. A configuration
 * counts as active only when its fecha_desactivacion equals MaxDate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using ModelIntermediateClasses;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// A Cleaver profile is flat when the stored percentiles of its four "total" variables
        /// (calculation type 3) all lie above the mean (50).
        /// </summary>
        public bool CleaverCheckFlatProfile(long examID, int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Result rows are joined to their Cleaver rows on the result id. Both sides are
                // held to this person process, and only calculation type 3 rows are read.
                var totals = (from r in context.Resultado_Examen_Persona_Proceso
                              join c in context.Cleaver_Resultados_Examen on r.id_resultado_examen_persona equals c.id_resultado_examen_persona
                              where r.id_examen_persona == examID && r.id_persona_proceso == personProcessID && c.id_persona_proceso == personProcessID
                                    && r.id_tipo_calculo_cleaver == 3
                              select c.percentil_valor).ToList();
                // The profile is flat only with exactly four values, each strictly above 50. For
                // example, 55, 60, 70 and 52 give true. A single value of exactly 50, or having
                // three or five values, gives false.
                return totals.Count == 4 && totals.All(v => v > 50.0);
            }
        }

        /// <summary>
        /// The tests of the active psychometric configuration of a job position.
        /// </summary>
        public List<Prueba> GetConfigPsiPuestoTracking(int companyID, int positionID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A test that appears in several configurations or rows of the position is
                // returned once, because of Distinct.
                return (from PCP in context.Puesto_Configuracion_Psi
                        join CP in context.Configuracion_Psi on PCP.id_configuracion_psi equals CP.id_configuracion_psi
                        join PRC in context.Prueba_Configuracion_Psi on CP.id_configuracion_psi equals PRC.id_configuracion_psi
                        join P in context.Prueba on PRC.id_prueba equals P.id_prueba
                        where PCP.id_Puesto == positionID && CP.fecha_desactivacion == MaxDate
                        select P).Distinct().ToList();
            }
        }

        /// <summary>
        /// The tests of the active psychometric configuration of an organizational level of the company.
        /// </summary>
        public List<int> GetTestsListByLevelTrack(int companyID, int levelID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The level's link must be for this company and marked bit_activa, and the
                // configuration itself must be active (its deactivation date equals MaxDate).
                return (from NCP in context.Nivel_Configuracion_Psi
                        join CP in context.Configuracion_Psi on NCP.id_configuracion_psi equals CP.id_configuracion_psi
                        join PRC in context.Prueba_Configuracion_Psi on CP.id_configuracion_psi equals PRC.id_configuracion_psi
                        where NCP.id_empresa == companyID && NCP.id_nivel_organizacional == levelID && NCP.bit_activa == true && CP.fecha_desactivacion == MaxDate
                        select PRC.id_prueba).Distinct().ToList();
            }
        }

        /// <summary>
        /// Keeps only the test ids from the tests of the position's active configuration.
        /// </summary>
        public List<int> GetTestsListByPosition(int companyID, int positionID)
        {
            return GetConfigPsiPuestoTracking(companyID, positionID).Select(p => p.id_prueba).ToList();
        }

        /// <summary>
        /// Gives the test to the person process: an exam of the test's questionnaire (the Cleaver
        /// operative one when asked), or, when the process already has one, its new settings.
        /// </summary>
        private void operationNewTests(ConfigExamenPersona test, int personProcessID, string abbreviation, bool useCleaverOperative)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Looks for an exam already linked to this person process whose questionnaire
                // belongs to the test. If there are several, FirstOrDefault takes any one of them.
                Examen_persona exam = (from PPE in context.Persona_Proceso_Examen
                                       join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                                       join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                                       where PPE.id_persona_proceso == personProcessID && C.id_prueba == test.TestID
                                       select EP).FirstOrDefault();
                if (exam == null)
                {
                    var questionnaires = context.Cuestionario.Where(c => c.id_prueba == test.TestID).ToList();
                    // A null useCleaverOperario counts as false. With questionnaire A (null) and B
                    // (true): a false flag picks A and a true flag picks B. If only A exists, A is
                    // taken either way. First throws when the test has no questionnaire.
                    Cuestionario questionnaire = questionnaires.FirstOrDefault(c => (c.useCleaverOperario ?? false) == useCleaverOperative) ?? questionnaires.First();
                    exam = new Examen_persona
                    {
                        id_cuestionario = questionnaire.id_cuestionario,
                        fecha_programacion = DateTime.Now,
                        completada = false,
                        veces_contestado = 0,
                        invalido = false,
                        calculado = false,
                        contador_ediciones = 0
                    };
                    context.Examen_persona.InsertOnSubmit(exam);
                    // Saving here makes the database assign id_examen_persona, which the link row
                    // built next needs.
                    context.SubmitChanges();
                    // This link is saved by the SubmitChanges at the end of the method, together
                    // with the settings.
                    context.Persona_Proceso_Examen.InsertOnSubmit(new Persona_Proceso_Examen
                    {
                        id_persona_proceso = personProcessID,
                        id_examen_persona = exam.id_examen_persona,
                        fecha_registro = DateTime.Now,
                        bit_retomado = false
                    });
                }
                // These settings are applied both to a newly created exam and to one the process
                // already had, so calling again updates activa and interactive.
                exam.activa = test.Active;
                exam.interactive = test.InteractiveMode;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Reuses an exam the person already took in the person process and scores it there.
        /// </summary>
        private void operationRetakeTests(ConfigExamenPersona test, int personProcessID, string abbreviation, int companyID)
        {
            // Without a retaken exam id there is nothing to link or score.
            if (test.RetakedExamID == null)
                return;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The link is inserted only when missing, so repeated calls do not duplicate it.
                // The link is marked bit_retomado, which GetExam reports as retomado = 1.
                if (!context.Persona_Proceso_Examen.Any(p => p.id_persona_proceso == personProcessID && p.id_examen_persona == test.RetakedExamID.Value))
                {
                    context.Persona_Proceso_Examen.InsertOnSubmit(new Persona_Proceso_Examen
                    {
                        id_persona_proceso = personProcessID,
                        id_examen_persona = test.RetakedExamID.Value,
                        fecha_registro = DateTime.Now,
                        bit_retomado = true
                    });
                    context.SubmitChanges();
                }
            }
            // Scoring runs even when the link already existed, and it runs after the context has
            // been disposed.
            CalculaResultExamenPersona(personProcessID, test.RetakedExamID.Value, abbreviation, companyID);
        }

        /// <summary>
        /// Takes from the person process the exams of tests not in the list that were never
        /// answered.
        /// </summary>
        private void DeleteTestsUnused(int personProcessID, int[] testIDs)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only exams that are not completed and were not retaken qualify. Contains on the
                // array becomes an IN condition in SQL. An empty testIDs array makes every such
                // exam of the process qualify.
                var unused = (from PPE in context.Persona_Proceso_Examen
                              join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                              join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                              where PPE.id_persona_proceso == personProcessID && !testIDs.Contains(C.id_prueba)
                                    && EP.completada != true && !PPE.bit_retomado
                              select new { PPE, EP }).ToList();
                // The links and their exams are deleted together in one SubmitChanges.
                context.Persona_Proceso_Examen.DeleteAllOnSubmit(unused.Select(u => u.PPE));
                context.Examen_persona.DeleteAllOnSubmit(unused.Select(u => u.EP));
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Whether the profile of the person process's job position measures competences.
        /// </summary>
        private bool VerifyPerfilCompetence(int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // True when the position's profile has at least one competence detail. It is false
                // when the process, its position or the profile's details are missing, because the
                // joins are inner.
                return (from PP in context.Persona_Proceso
                        join P in context.Puesto on PP.id_puesto equals P.id_puesto
                        join DC in context.Detalle_Competencias on P.id_perfil equals DC.id_perfil
                        where PP.id_persona_proceso == personProcessID
                        select DC).Any();
            }
        }

        /// <summary>
        /// When a person with job positions from the external service finishes a process, that
        /// process's position is closed (and notified), and each of the person's other pending
        /// positions gets a process of its own built on the exams just completed.
        /// </summary>
        private void CalculatePersonProcessJobPositionsEx(ElrerioDataContext context, int companyId, int personProcessID)
        {
            // Single throws when the person process does not exist. This method works in the
            // caller's context and saves nothing itself.
            Persona_Proceso process = context.Persona_Proceso.Single(p => p.id_persona_proceso == personProcessID);
            string identifier = context.Persona.Where(p => p.id_persona == process.id_persona).Select(p => p.identificador_personal).Single();

            // The current process's position is finished first; only after that are new processes
            // built for the other positions.
            CalculatePersonProcessJobPositionsExFinishProcess(context, companyId, personProcessID, identifier);

            // Only completed exams of this process are gathered, each with its test abbreviation.
            // The long exam id is cast to fit IdText.Id.
            List<IdText> exams = (from PPE in context.Persona_Proceso_Examen
                                  join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                                  join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                                  join P in context.Prueba on C.id_prueba equals P.id_prueba
                                  where PPE.id_persona_proceso == personProcessID && EP.completada == true
                                  select new { EP.id_examen_persona, P.abreviatura }).ToList()
                                 .Select(e => new IdText { Id = (int)e.id_examen_persona, Text = e.abreviatura }).ToList();

            // ToList fixes the pending positions before the loop, so the calls that work on the
            // same context walk a settled list. A pending position has no process yet and is not
            // terminado.
            foreach (var pending in context.PersonaProcesoPuestoEx.Where(f => f.id_persona == process.id_persona && f.id_persona_proceso == null && !f.terminado).ToList())
            {
                GenerateNewProcessByJobPositionRetakedTests(context, companyId, process.id_reclutador, process.id_persona, identifier,
                                                            process.id_vacante, pending.id_puesto, exams);
            }
        }

        /// <summary>
        /// Delegates to a new ModelCompetences instance.
        /// </summary>
        private DataTable GetCompetencesByPersonProcessID(int personProcessID)
        {
            return new ModelCompetences().GetCompetencesByPersonProcessID(personProcessID);
        }

        /// <summary>
        /// Country, state and city of a city: their ids ("country,state,city") or their names.
        /// </summary>
        internal string GetLocationPath(int cityID, bool ids)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The inner joins need the city, its state and its country to all exist. If any
                // link is missing, no row is found.
                var path = (from C in context.Ciudad
                            join E in context.Estado on C.id_estado equals E.id_estado
                            join P in context.Pais on E.id_pais equals P.id_pais
                            where C.id_ciudad == cityID
                            select new { P.id_pais, E.id_estado, C.id_ciudad, pais = P.nombre, estado = E.nombre, ciudad = C.nombre }).FirstOrDefault();
                if (path == null)
                    return string.Empty;
                // For example, country 1, state 14 and city 203 give "1,14,203". With names, the
                // three are joined by " » ".
                return ids ? path.id_pais + "," + path.id_estado + "," + path.id_ciudad
                           : path.pais + " » " + path.estado + " » " + path.ciudad;
            }
        }

        /// <summary>
        /// The sections of a questionnaire that the exam has not answered yet, in their order,
        /// each with the page (ruta) that shows it.
        /// </summary>
        public DataTable GetSectionsTest(int questionnaireID, long personTestID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A section drops out as soon as an Examen_Seccion_Contestada row exists for this
                // exam and section. No language filter is applied, so every view row of the
                // questionnaire's unanswered sections comes back. ruta is null when no web page
                // matches id_pagina.
                return (from scv in context.Seccion_Cuestionario_View
                        where scv.id_cuestionario == questionnaireID
                              && !context.Examen_Seccion_Contestada.Any(e => e.id_examen_persona == personTestID && e.id_seccion_cuestionario == scv.id_seccion_cuestionario)
                        orderby scv.posicionamiento
                        select new
                        {
                            scv.id_seccion_cuestionario,
                            scv.id_cuestionario,
                            scv.id_pagina,
                            scv.nombre_texto_id,
                            scv.tiempo_minutos,
                            scv.columnas_por_renglon,
                            scv.posicionamiento,
                            scv.desplegar_instrucciones,
                            scv.seccion_descripcion,
                            scv.instrucciones_largas_texto,
                            scv.instrucciones_cortas_texto,
                            scv.id_idioma,
                            ruta = context.Paginas_Web.Where(p => p.id_pagina == scv.id_pagina).Select(p => p.ruta).FirstOrDefault()
                        }).ToList()
                       .Select(s => new
                       {
                           s.id_seccion_cuestionario,
                           s.id_cuestionario,
                           s.id_pagina,
                           s.nombre_texto_id,
                           s.tiempo_minutos,
                           s.columnas_por_renglon,
                           s.posicionamiento,
                           s.desplegar_instrucciones,
                           seccion_descripcion = Decrypt(s.seccion_descripcion),
                           instrucciones_largas_texto = Decrypt(s.instrucciones_largas_texto),
                           instrucciones_cortas_texto = Decrypt(s.instrucciones_cortas_texto),
                           s.id_idioma,
                           s.ruta
                       }).AsDataTable();
            }
        }

        /// <summary>
        /// Gives a person process the tests of its job position (those of the position's
        /// psychometric configuration, or else those of its level) and the extra tests. With
        /// retaked, a test the person already completed in another process is reused.
        /// </summary>
        public void ProgramJobPositionTests(int companyID, int personID, int personProcessID, Puesto jobPosition, IEnumerable<int> extraTests, bool retaked, bool useCleaverOperative)
        {
            // The position's own configuration decides only when its configuration table has rows.
            // Otherwise the level's tests are used, and a position with no level is looked up as
            // level 0.
            List<int> tests = GetConfigPsiPuestoByIdPuesto(jobPosition.id_puesto).Rows.Count == 0
                ? GetTestsListByLevelTrack(companyID, jobPosition.id_nivel_organizacional ?? 0)
                : GetTestsListByPosition(companyID, jobPosition.id_puesto);
            // Collects one ConfigExamenPersona per test, in the order the tests are visited.
            System.Collections.ArrayList configuration = new System.Collections.ArrayList();
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Union removes duplicates. For example, tests 3 and 5 with extras 5 and 7 are
                // visited as 3, 5, 7. Null extras add nothing.
                foreach (int test in tests.Union(extraTests ?? new int[0]))
                {
                    // Without retaked, no lookup runs and done stays null. Otherwise, done is the
                    // most recently answered completed exam of this test in any other process of
                    // the same person, or null if there is none.
                    long? done = !retaked ? null : (from PP in context.Persona_Proceso
                                                    join PPE in context.Persona_Proceso_Examen on PP.id_persona_proceso equals PPE.id_persona_proceso
                                                    join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                                                    join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                                                    where PP.id_persona == personID && PP.id_persona_proceso != personProcessID && C.id_prueba == test && EP.completada == true
                                                    orderby EP.fecha_contestado descending
                                                    select (long?)EP.id_examen_persona).FirstOrDefault();
                    // Every test is scheduled active and interactive. Retaked is true exactly when
                    // an earlier exam was found, and its long id is narrowed to int?.
                    configuration.Add(new ConfigExamenPersona { TestID = test, InteractiveMode = true, Active = true, Retaked = done != null, RetakedExamID = (int?)done });
                }
            }
            // The configuration is handed over for this single person process, together with the
            // Cleaver operative flag and the company.
            SavePsychometricTest(new[] { personProcessID }, configuration, useCleaverOperative, companyID, false);
        }
    }
}

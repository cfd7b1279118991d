/*
 * Reads and saves a job position and its profile for the position screen. Each public method opens
 * its own ElrerioDataContext and disposes it before returning. Most reads shape rows into
 * anonymous objects and turn them into a DataTable with AsDataTable. The profile reads first get
 * the position's id_perfil through ProfileOf, then filter Detalle_Psicometria,
 * Detalle_Competencias or Detalle_Cuestionario by it. UpdateJobPosition writes the position and
 * replaces all three detail sets and its segment link. PersonProcessRecalculations and
 * GetInterviewsToRecalculate list the exams, person processes and interviews attached to the
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// El puesto y su perfil (psicometrico, de competencias y cuestionario) en la pantalla del puesto.
    /// </summary>
    public partial class ModelJobPositions
    {
        /// <summary>
        /// Looks up the person inside the caller's open context and formats the name with
        /// GetFullName; when no person matches, it returns an empty string instead of calling
        /// GetFullName.
        /// </summary>
        private string FullNameOfPerson(ElrerioDataContext context, int? personID)
        {
            Persona p = context.Persona.FirstOrDefault(x => x.id_persona == personID);
            return p == null ? string.Empty : GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno);
        }

        /// <summary>
        /// El puesto con su segmento, la empresa que lo creo y quien lo actualizo.
        /// </summary>
        public DataTable GetJobPositionByID(int jobPositionID, int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Single throws when jobPositionID has no row, so callers must pass an existing
                // position.
                Puesto P = context.Puesto.Single(x => x.id_puesto == jobPositionID);
                // A one-element array of one anonymous object makes AsDataTable produce a one-row
                // table. A null bit_generico becomes false, and id_segmento is the first linked
                // segment or null when there is none. empresa_crea is the company name of the
                // person in id_persona_crea, or null when that person or company is missing.
                return new[] { new { P.id_puesto, P.id_perfil, P.id_estatus_puesto, P.id_nivel_organizacional, bit_generico = P.bit_generico ?? false, P.codigo, P.id_elemento_ua,
                    P.descripcion, P.nombre,
                    id_segmento = context.Puesto_Segmento.Where(s => s.id_puesto == jobPositionID).Select(s => (int?)s.id_segmento).FirstOrDefault(),
                    empresa_crea = (from PER in context.Persona join E in context.Empresa on PER.id_empresa equals E.id_empresa where PER.id_persona == P.id_persona_crea select E.nombre).FirstOrDefault(),
                    persona_actualiza = FullNameOfPerson(context, P.id_persona_actualiza) } }.AsDataTable();
            }
        }

        /// <summary>
        /// La solicitud temporal del puesto con las mismas columnas que GetJobPositionByID.
        /// </summary>
        public DataTable GetJobPositionTmpByID(int jobPositionTmpID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Single throws when the temporal request does not exist.
                Puesto_Temporal T = context.Puesto_Temporal.Single(x => x.id_puesto_temporal == jobPositionTmpID);
                // The request may name no existing position, either because T.id_puesto is null or
                // because it points to no row, so P can be null here.
                Puesto P = context.Puesto.FirstOrDefault(x => x.id_puesto == T.id_puesto);
                // The column names and their order match GetJobPositionByID. Without a real
                // position, id_puesto is 0, id_perfil is 0 and id_estatus_puesto is 1, and
                // bit_generico is always false. The creating company comes straight from
                // id_empresa_crea, and the updater is found through the id_persona of the user in
                // id_usuario_actualiza.
                return new[] { new { id_puesto = T.id_puesto ?? 0, id_perfil = P == null ? 0 : P.id_perfil, id_estatus_puesto = P == null ? 1 : P.id_estatus_puesto, id_nivel_organizacional = (int?)T.id_nivel_organizacional,
                    bit_generico = false, T.codigo, T.id_elemento_ua, T.descripcion, T.nombre,
                    id_segmento = context.Puesto_Segmento.Where(s => s.id_puesto == T.id_puesto).Select(s => (int?)s.id_segmento).FirstOrDefault(),
                    empresa_crea = context.Empresa.Where(e => e.id_empresa == T.id_empresa_crea).Select(e => e.nombre).FirstOrDefault(),
                    persona_actualiza = FullNameOfPerson(context, context.Usuario.Where(u => u.id_usuario == T.id_usuario_actualiza).Select(u => (int?)u.id_persona).FirstOrDefault()) } }.AsDataTable();
            }
        }

        /// <summary>
        /// True cuando otro puesto de la empresa tiene el mismo codigo (byCode) o nombre.
        /// </summary>
        public bool VerifyExistingJobPosition(Puesto jobPosition, bool byCode, int companyID)
        {
            // The join to Puesto_Empresa limits the check to positions linked to companyID.
            // Leaving out jobPosition.id_puesto lets an edited position keep its own code or name,
            // while a new position with id 0 is compared with every linked position. byCode picks
            // whether codigo or nombre is tested for equality; the other field is ignored.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from P in context.Puesto
                        join PE in context.Puesto_Empresa on P.id_puesto equals PE.id_puesto
                        where PE.id_empresa == companyID && P.id_puesto != jobPosition.id_puesto
                              && (byCode ? P.codigo == jobPosition.codigo : P.nombre == jobPosition.nombre)
                        select P).Any();
        }

        /// <summary>
        /// Gives the position's id_perfil, or 0 when the position does not exist, because
        /// FirstOrDefault over an int yields 0; callers then filter their details by profile 0.
        /// </summary>
        private static int ProfileOf(ElrerioDataContext context, int jobPositionID)
        {
            return context.Puesto.Where(p => p.id_puesto == jobPositionID).Select(p => p.id_perfil).FirstOrDefault();
        }

        /// <summary>
        /// El perfil psicometrico del puesto (id_var_psicometria, valor, clave).
        /// </summary>
        public DataTable GetBasedPsychometricProfile(int jobPositionID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int profileID = ProfileOf(context, jobPositionID);
                // ToList runs the query first. Each row is then copied into a new
                // Detalle_Psicometria that holds only these four properties and is not tracked by
                // the context, and AsDataTable builds the table from that entity type.
                return context.Detalle_Psicometria.Where(d => d.id_perfil == profileID).ToList()
                    .Select(d => new Detalle_Psicometria { id_perfil = d.id_perfil, id_var_psicometria = d.id_var_psicometria, valor = d.valor, clave = d.clave }).ToList().AsDataTable<Detalle_Psicometria>();
            }
        }

        public DataTable GetPsyProfileByJobPositionID(int jobPositionID)
        {
            // Gives the same result as GetBasedPsychometricProfile.
            return GetBasedPsychometricProfile(jobPositionID);
        }

        /// <summary>
        /// El perfil de competencias del puesto (id_var_competencia, valor, clave, basica).
        /// </summary>
        public DataTable GetCompetencesProfileDetailByJobPositionID(int jobPositionID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int profileID = ProfileOf(context, jobPositionID);
                return (from d in context.Detalle_Competencias
                        where d.id_perfil == profileID
                        select new { d.id_perfil, d.id_var_competencia, d.valor, d.clave, d.basica }).AsDataTable();
            }
        }

        public DataTable GetCompetencesProfileByJobPosition(int jobPositionID, int companyID)
        {
            // Delegates to GetCompetencesProfileDetailByJobPositionID with the position id alone.
            return GetCompetencesProfileDetailByJobPositionID(jobPositionID);
        }

        /// <summary>
        /// El perfil de competencias de la solicitud temporal ("id,valor,clave,basica|..."), con las
        /// columnas de GetCompetencesProfileDetailByJobPositionID.
        /// </summary>
        public DataTable GetJobPositionTmpProfileCOMP(int corporativeID, int jobPositionTempID)
        {
            string strCOMP;
            // Single throws when the temporal request does not exist, and the context is disposed
            // as soon as perfilCOMP has been read; the parsing below runs in memory.
            using (ElrerioDataContext context = new ElrerioDataContext())
                strCOMP = context.Puesto_Temporal.Single(f => f.id_puesto_temporal == jobPositionTempID).perfilCOMP;
            // Each '|' segment holds four comma-separated fields. For example, "5,3,true,false|"
            // gives id_var_competencia 5, valor 3, clave true and basica false, and
            // RemoveEmptyEntries drops the empty piece after the last '|'. id_perfil is fixed at 0
            // and clave is typed bool?. A null perfilCOMP throws, and so does a segment with fewer
            // than four fields or a value that int.Parse, decimal.Parse or bool.Parse rejects.
            return strCOMP.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Split(','))
                .Select(v => new { id_perfil = 0, id_var_competencia = int.Parse(v[0]), valor = decimal.Parse(v[1]), clave = (bool?)bool.Parse(v[2]), basica = bool.Parse(v[3]) }).ToList().AsDataTable();
        }

        /// <summary>
        /// Descriptores de los rangos de las competencias del nivel en la empresa.
        /// </summary>
        public DataTable GetCompetencesDescriptorByLevel(int companyID, int levelID)
        {
            // Ordering by competence and then by range keeps each competence's ranges together and
            // in ascending order.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from d in context.Descriptor_Competencia
                        where d.id_empresa == companyID && d.id_nivel_organizacional == levelID
                        orderby d.id_var_competencia, d.rango
                        select new { d.id_var_competencia, d.rango, d.titulo_rango, d.descriptor }).AsDataTable();
        }

        /// <summary>
        /// Descriptores de los rangos de las variables de la prueba.
        /// </summary>
        public DataTable GetDescriptorsByTest(int testID)
        {
            // The join to Var_Psicometricas keeps only descriptors of the test's variables,
            // ordered by each variable's posicionamiento rather than its id, then by range.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from d in context.Descriptor_Psicometricas
                        join v in context.Var_Psicometricas on d.id_var_psicometrica equals v.id_var_psicometrica
                        where v.id_prueba == testID
                        orderby v.posicionamiento, d.rango
                        select new { d.id_var_psicometrica, d.rango, d.descriptor }).AsDataTable();
        }

        /// <summary>
        /// Pruebas de la configuracion psicometrica del puesto, o del nivel cuando el puesto no tiene
        /// (id_prueba, prueba, abreviatura, num_variables).
        /// </summary>
        public DataTable GetPsiTestsByLevelOrJobPosition(int companyID, int levelID, int jobPositionID)
        {
            ModelPsychometric psychometric = new ModelPsychometric();
            // When a position id is given and the position has its own psychometric configuration
            // rows, the position's tracked tests are used; otherwise the company's tests for the
            // level are used. With jobPositionID 0 the && short-circuits, so the position
            // configuration is never queried.
            List<int> tests = jobPositionID > 0 && psychometric.GetConfigPsiPuestoByIdPuesto(jobPositionID).Rows.Count > 0
                ? psychometric.GetConfigPsiPuestoTracking(companyID, jobPositionID).Select(p => p.id_prueba).ToList()
                : psychometric.GetTestsListByLevelTrack(companyID, levelID);
            // The in-memory tests list becomes an IN list in SQL, and when the list is empty the
            // table is empty. num_variables counts the test's rows in Var_Psicometricas, and tests
            // come out in their orden.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from P in context.Prueba
                        where tests.Contains(P.id_prueba)
                        orderby P.orden
                        select new { P.id_prueba, prueba = P.nombre, P.abreviatura, num_variables = context.Var_Psicometricas.Count(v => v.id_prueba == P.id_prueba) }).AsDataTable();
        }

        /// <summary>
        /// Preguntas del cuestionario de la prueba con las respuestas del perfil del puesto.
        /// </summary>
        public DataTable GetQuestionnaireByTestOrJobPosition(int jobPositionID, int testID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int profileID = ProfileOf(context, jobPositionID);
                // The group join with DefaultIfEmpty is a left join against the profile's answers.
                // Every question of the test's variables appears, with valor and valorchar_lifo
                // null when the profile has no answer for it.
                return (from c in context.Cuestionario_Prueba
                        join v in context.Var_Psicometricas on c.id_var_psicometrica equals v.id_var_psicometrica
                        join d in context.Detalle_Cuestionario.Where(x => x.id_perfil == profileID) on c.id_pregunta equals d.id_pregunta into det
                        from d in det.DefaultIfEmpty()
                        where v.id_prueba == testID
                        orderby c.id_pregunta
                        select new { c.id_pregunta, c.pregunta, c.id_var_psicometrica, valor = d.valor, valorchar_lifo = d.valorchar_lifo }).ToList()
                       .Select(x => new { x.id_pregunta, x.pregunta, x.id_var_psicometrica, respuesta = x.valor.HasValue ? x.valor.ToString() : null, x.valorchar_lifo }).AsDataTable();
            }
        }

        /// <summary>
        /// Guarda el puesto (lo crea con su perfil y lo liga a la empresa cuando es nuevo), reemplaza los
        /// detalles de su perfil y su segmento. Regresa el id del puesto.
        /// </summary>
        public int UpdateJobPosition(Puesto jobPosition, bool automaticCode, List<Detalle_Psicometria> psychometrics, List<Detalle_Competencias> competences,
            List<Detalle_Cuestionario> questionnaire, bool showPsychometrics, bool showCompetences, int languageID, int companyID, int? segmentID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Puesto P;
                // An id of 0 means a new position, and the passed entity itself is inserted, with
                // a new active profile attached when it has none. The first SubmitChanges stores
                // them so that P.id_puesto and P.id_perfil hold the database keys before the
                // company link, the automatic code and the detail rows use them.
                if (jobPosition.id_puesto == 0)
                {
                    P = jobPosition;
                    if (P.Perfil == null)
                        P.Perfil = new Perfil { bit_activo = true, bit_Clasico = false, isDefault = false, fecha_creacion = DateTime.Now, id_persona_crea = (int)P.id_persona_crea };
                    context.Puesto.InsertOnSubmit(P);
                    context.SubmitChanges();
                    context.Puesto_Empresa.InsertOnSubmit(new Puesto_Empresa { id_puesto = P.id_puesto, id_empresa = companyID });
                    // With automaticCode the code becomes the new id as text, so id 57 gives
                    // codigo "57". P is tracked after its insert, so the change is saved by the
                    // final SubmitChanges.
                    if (automaticCode)
                        P.codigo = P.id_puesto.ToString();
                }
                else
                {
                    // For an existing position only the fields below are copied onto the stored
                    // row. With automaticCode the stored code is kept. id_perfil, bit_generico and
                    // the creator fields stay as they are in the database.
                    P = context.Puesto.Single(x => x.id_puesto == jobPosition.id_puesto);
                    if (!automaticCode)
                        P.codigo = jobPosition.codigo;
                    P.nombre = jobPosition.nombre;
                    P.descripcion = jobPosition.descripcion;
                    P.id_elemento_ua = jobPosition.id_elemento_ua;
                    P.id_estatus_puesto = jobPosition.id_estatus_puesto;
                    P.id_nivel_organizacional = jobPosition.id_nivel_organizacional;
                    P.id_persona_actualiza = jobPosition.id_persona_actualiza;
                    P.fecha_actualizacion = DateTime.Now;
                    // All three detail sets of the profile are queued for deletion, so the lists
                    // passed in replace them completely. The deletions and the inserts below go
                    // out in the final SubmitChanges.
                    context.Detalle_Psicometria.DeleteAllOnSubmit(context.Detalle_Psicometria.Where(d => d.id_perfil == P.id_perfil));
                    context.Detalle_Competencias.DeleteAllOnSubmit(context.Detalle_Competencias.Where(d => d.id_perfil == P.id_perfil));
                    context.Detalle_Cuestionario.DeleteAllOnSubmit(context.Detalle_Cuestionario.Where(d => d.id_perfil == P.id_perfil));
                }
                // Every incoming detail is pointed at the position's profile, for new and existing
                // positions alike; List.ForEach means none of the three lists may be null.
                psychometrics.ForEach(d => d.id_perfil = P.id_perfil);
                competences.ForEach(d => d.id_perfil = P.id_perfil);
                questionnaire.ForEach(d => d.id_perfil = P.id_perfil);
                context.Detalle_Psicometria.InsertAllOnSubmit(psychometrics);
                context.Detalle_Competencias.InsertAllOnSubmit(competences);
                context.Detalle_Cuestionario.InsertAllOnSubmit(questionnaire);
                // The segment link is always cleared, and a new one is added only for a positive
                // segmentID, so null or 0 leaves the position without a segment.
                context.Puesto_Segmento.DeleteAllOnSubmit(context.Puesto_Segmento.Where(s => s.id_puesto == P.id_puesto));
                if (segmentID.HasValue && segmentID.Value > 0)
                    context.Puesto_Segmento.InsertOnSubmit(new Puesto_Segmento { id_puesto = P.id_puesto, id_segmento = segmentID.Value });
                context.SubmitChanges();
                // For a new position this is the key generated by the first SubmitChanges.
                return P.id_puesto;
            }
        }

        /// <summary>
        /// Procesos del puesto por recalcular: con psychometrics, cada examen contestado como
        /// "id_examen_persona,id_persona_proceso,prueba"; con competences, el id de cada proceso.
        /// </summary>
        public string[] PersonProcessRecalculations(int jobPositionID, bool psychometrics, bool competences)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // processes stays an unexecuted query over the position's person processes, and
                // both branches below build on it.
                var processes = context.Persona_Proceso.Where(pp => pp.id_puesto == jobPositionID);
                List<string> items = new List<string>();
                if (psychometrics)
                    items.AddRange((from pp in processes
                                    join ppe in context.Persona_Proceso_Examen on pp.id_persona_proceso equals ppe.id_persona_proceso
                                    join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                                    join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                                    join p in context.Prueba on c.id_prueba equals p.id_prueba
                                    where ep.completada == true
                                    select new { ep.id_examen_persona, pp.id_persona_proceso, p.abreviatura }).ToList()
                                   .Select(x => x.id_examen_persona + "," + x.id_persona_proceso + "," + x.abreviatura));
                if (competences)
                    items.AddRange(processes.Select(pp => pp.id_persona_proceso).ToList().Select(id => id.ToString()));
                return items.ToArray();
            }
        }

        /// <summary>
        /// Entrevistas validas de los procesos del puesto (id_entrevista, id_persona_proceso, id_vacante).
        /// </summary>
        public DataTable GetInterviewsToRecalculate(int jobPositionID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from pp in context.Persona_Proceso
                        join ppe in context.Persona_Proceso_Entrevista on pp.id_persona_proceso equals ppe.id_persona_proceso
                        join e in context.Entrevista on ppe.id_entrevista equals e.id_entrevista
                        where pp.id_puesto == jobPositionID && !e.bit_invalido
                        select new { e.id_entrevista, pp.id_persona_proceso, pp.id_vacante }).AsDataTable();
        }
    }
}

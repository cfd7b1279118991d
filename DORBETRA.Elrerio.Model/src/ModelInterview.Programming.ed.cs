/*
 * Builds the data for scheduling the interviews of a person process and keeps the interviewer
 * assignments in step with it. Most queries join Persona_Proceso_Entrevista to Entrevista and keep
 * only rows whose bit_invalido is false, so an invalidated interview drops out of all of them.
 * Competences come from the job position's profile, and assignments are Entrevista_VarCompetencias
 * rows hanging off an interviewer's interview. SaveInterview adds assignments,
 * QuitaCompetenciasEntrevistador removes unevaluated ones that are no longer selected, and
 * CancelaEntrevistaSinCompetencias then invalidates interviews left with no competences, so it
 * belongs after the removal. Database work uses a data context opened and disposed inside the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Programacion de entrevistas: competencias del puesto, entrevistadores y las entrevistas del proceso.
    /// </summary>
    public partial class ModelInterview
    {
        /// <summary>
        /// Id de la entrevista valida del proceso que conduce la persona; 0 si no la hay.
        /// </summary>
        public int GetIdEntrevista(int personProcessID, int personID)
        {
            // Ordering by id descending makes the newest valid interview of that interviewer win,
            // and FirstOrDefault on an int sequence yields 0 when nothing matches.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from PPE in context.Persona_Proceso_Entrevista
                        join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                        where PPE.id_persona_proceso == personProcessID && E.id_persona == personID && !E.bit_invalido
                        orderby E.id_entrevista descending
                        select E.id_entrevista).FirstOrDefault();
        }

        /// <summary>
        /// Datos de la vacante del proceso, con las mismas columnas que GetVacantInfoByVacantID; las
        /// entrevistas programadas y si hay competencias evaluadas (viewReport) salen del proceso.
        /// </summary>
        public DataTable GetVacantInfoByPersonProcess(int personProcessID)
        {
            int vacantID;
            bool evaluated;
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Single throws when no process row has this id, so an unknown process fails here
                // rather than returning an empty table.
                vacantID = context.Persona_Proceso.Where(p => p.id_persona_proceso == personProcessID).Select(p => p.id_vacante).Single();
                // True as soon as any competence of any valid interview of the process is
                // evaluated. The comparison with true counts a null bit_evaluada as not evaluated.
                evaluated = (from PPE in context.Persona_Proceso_Entrevista
                             join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                             join EVC in context.Entrevista_VarCompetencias on E.id_entrevista equals EVC.id_entrevista
                             where PPE.id_persona_proceso == personProcessID && !E.bit_invalido && EVC.bit_evaluada == true
                             select EVC).Any();
            }
            // The context is already disposed at this point; the vacancy table keeps its own
            // columns, and only the two columns below are overwritten.
            DataTable dt = GetVacantInfoByVacantID(vacantID);
            foreach (DataRow row in dt.Rows)
            {
                // Every row gets the same two values, because both depend only on the process and
                // not on the row.
                row["IsInterviewProgrammed"] = VerifyProgrammedInterviews(personProcessID);
                // Stored as the lowercase text "true" or "false", not as a boolean.
                row["viewReport"] = evaluated.ToString().ToLower();
            }
            return dt;
        }

        /// <summary>
        /// Responsables y entrevistadores posibles de la empresa (ModelTracking).
        /// </summary>
        public Dictionary<string, string> GetTrackingChiefOrInterviewers(int companyID, bool allInterviewers)
        {
            return new ModelTracking().GetTrackingChiefOrInterviewers(companyID, allInterviewers);
        }

        /// <summary>
        /// Empleados de la empresa (ModelTracking.GetEmployeesPersona) con su nombre en "nombre_completo".
        /// </summary>
        public DataTable GetEmployeesPersona(int companyID, string firstName, string lastName, string secondLastName, string email, string identifier, string employeeNumber,
            int? personID, DateTime? beginDate, DateTime? endDate)
        {
            DataTable dt = new ModelTracking().GetEmployeesPersona(companyID, firstName, lastName, secondLastName, email, identifier, employeeNumber, personID, beginDate, endDate);
            // Only the column name changes, so callers read the person's name under
            // nombre_completo; the rows are left as they came.
            dt.Columns["nombre_persona"].ColumnName = "nombre_completo";
            return dt;
        }

        /// <summary>
        /// Shared schema of both competence methods. Rows are added by position, so values must
        /// follow the order id, name, evaluated flag, person.
        /// </summary>
        private static DataTable CompetencesTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id_var_competencia", typeof(int));
            dt.Columns.Add("nombre", typeof(string));
            dt.Columns.Add("evaluada", typeof(int));
            dt.Columns.Add("id_persona", typeof(int));
            return dt;
        }

        /// <summary>
        /// The position reaches its competences through its profile (id_perfil). Ordering by
        /// competence id keeps the row order of both competence tables the same.
        /// </summary>
        private static List<Var_Competencias> JobPositionCompetences(ElrerioDataContext context, int jobPositionID)
        {
            return (from P in context.Puesto
                    join DC in context.Detalle_Competencias on P.id_perfil equals DC.id_perfil
                    join VC in context.Var_Competencias on DC.id_var_competencia equals VC.id_var_competencia
                    where P.id_puesto == jobPositionID
                    orderby VC.id_var_competencia
                    select VC).ToList();
        }

        /// <summary>
        /// Competencias del perfil del puesto, aun sin entrevistador (evaluada 0, id_persona 0).
        /// </summary>
        public DataTable GetCompetencesByJobPosition(int jobPositionID, int companyID, int personProcessID)
        {
            // Only the job position drives this table; every row starts with evaluated 0 and
            // person 0 because nothing is assigned yet.
            DataTable dt = CompetencesTable();
            using (ElrerioDataContext context = new ElrerioDataContext())
                foreach (Var_Competencias vc in JobPositionCompetences(context, jobPositionID))
                    dt.Rows.Add(vc.id_var_competencia, vc.nombre, 0, 0);
            return dt;
        }

        /// <summary>
        /// Competencias del puesto del proceso, cada una con el entrevistador al que esta asignada en
        /// una entrevista valida del proceso (id_persona, 0 si ninguno) y si ya fue evaluada (1/0).
        /// </summary>
        public DataTable GetCompetencesByPersonProcess(int personProcessID, int companyID)
        {
            DataTable dt = CompetencesTable();
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The position set on the process takes priority, then the vacancy's position,
                // then 0. Single throws when the process or its vacancy is missing, because the
                // join is inner.
                int jobPositionID = (from PP in context.Persona_Proceso
                                     join V in context.Vacante on PP.id_vacante equals V.id_vacante
                                     where PP.id_persona_proceso == personProcessID
                                     select PP.id_puesto ?? V.id_puesto ?? 0).Single();
                // Loaded once into memory so the lookup inside the loop below does not query the
                // database for each competence.
                var assigned = (from PPE in context.Persona_Proceso_Entrevista
                                join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                                join EVC in context.Entrevista_VarCompetencias on E.id_entrevista equals EVC.id_entrevista
                                where PPE.id_persona_proceso == personProcessID && !E.bit_invalido
                                select new { EVC.id_var_competencia, E.id_persona, EVC.bit_evaluada }).ToList();
                foreach (Var_Competencias vc in JobPositionCompetences(context, jobPositionID))
                {
                    // When a competence is assigned in more than one valid interview, only the
                    // first assignment found is reported.
                    var a = assigned.FirstOrDefault(x => x.id_var_competencia == vc.id_var_competencia);
                    // Example: an assignment {competence 7, person 10, evaluated true} gives the
                    // row (7, name, 1, 10); a null or false flag gives 0; no assignment gives (7,
                    // name, 0, 0).
                    dt.Rows.Add(vc.id_var_competencia, vc.nombre, a != null && a.bit_evaluada == true ? 1 : 0, a == null ? 0 : a.id_persona);
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds one row per person, with the name assembled by GetFullName and the vacancy id
        /// repeated on every row.
        /// </summary>
        private DataTable InterviewersTable(IEnumerable<Persona> people, int? vacantID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id_entrevistador", typeof(int));
            dt.Columns.Add("entrevistador", typeof(string));
            dt.Columns.Add("id_vacante", typeof(int));
            foreach (Persona p in people)
                dt.Rows.Add(p.id_persona, GetFullName(p.primer_nombre, p.segundo_nombre, p.apellido_paterno, p.apellido_materno), (object)vacantID ?? DBNull.Value);
            return dt;
        }

        /// <summary>
        /// Entrevistadores de la vacante (id_entrevistador es el id de la persona).
        /// </summary>
        public DataTable GetInterviewersByVacant(int vacantID, bool isEvent, int personProcessID)
        {
            // Distinct lists a person once even when that person is registered several times as an
            // interviewer of the vacancy.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return InterviewersTable((from EN in context.Entrevistador
                                          join P in context.Persona on EN.id_persona equals P.id_persona
                                          where EN.id_vacante == vacantID
                                          select P).Distinct().ToList(), vacantID);
        }

        /// <summary>
        /// Entrevistadores de las entrevistas validas del proceso.
        /// </summary>
        public DataTable GetInterviewersByPersonProcess(int personProcessID)
        {
            // Distinct lists an interviewer with several valid interviews only once; id_vacante is
            // DBNull on every row.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return InterviewersTable((from PPE in context.Persona_Proceso_Entrevista
                                          join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                                          join P in context.Persona on E.id_persona equals P.id_persona
                                          where PPE.id_persona_proceso == personProcessID && !E.bit_invalido
                                          select P).Distinct().ToList(), null);
        }

        /// <summary>
        /// Entrevistas validas del proceso sin competencias evaluadas (id_entrevista, id_persona).
        /// </summary>
        public DataTable GetEntrevistadoresAEliminar(int personProcessID)
        {
            // Keeps interviews where no competence is evaluated, including those with no
            // competences at all; an interview with one evaluated competence is left out.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from PPE in context.Persona_Proceso_Entrevista
                        join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                        where PPE.id_persona_proceso == personProcessID && !E.bit_invalido
                            && !context.Entrevista_VarCompetencias.Any(c => c.id_entrevista == E.id_entrevista && c.bit_evaluada == true)
                        select new { E.id_entrevista, E.id_persona }).AsDataTable();
        }

        /// <summary>
        /// Asigna las competencias al entrevistador en su entrevista valida del proceso (la crea si no
        /// la hay); las que ya tiene no se repiten.
        /// </summary>
        public void SaveInterview(int personProcessID, int interviewerID, string[] competenceIDs)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Finds this interviewer's valid interview in the process; if there are several,
                // the first one found receives the competences.
                Entrevista interview = (from PPE in context.Persona_Proceso_Entrevista
                                        join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                                        where PPE.id_persona_proceso == personProcessID && E.id_persona == interviewerID && !E.bit_invalido
                                        select E).FirstOrDefault();
                if (interview == null)
                {
                    // A new interview is created as scheduled for now, active, valid and shown on
                    // the dashboard.
                    interview = new Entrevista { id_persona = interviewerID, fecha_creacion = DateTime.Now, fecha_programada = DateTime.Now, bit_invalido = false, bit_activo = true, bit_dashboard = true };
                    context.Entrevista.InsertOnSubmit(interview);
                    // This submit comes first so that the database assigns id_entrevista before
                    // the link row and the competence rows use it; without it they would carry 0.
                    context.SubmitChanges();
                    // The link to the process is saved only by the final submit, together with the
                    // competences.
                    context.Persona_Proceso_Entrevista.InsertOnSubmit(new Persona_Proceso_Entrevista { id_persona_proceso = personProcessID, id_entrevista = interview.id_entrevista, fecha_registro = DateTime.Now });
                }
                // Existing assignments are read so that selecting an already assigned competence
                // does not add it again.
                List<int> current = context.Entrevista_VarCompetencias.Where(c => c.id_entrevista == interview.id_entrevista).Select(c => c.id_var_competencia).ToList();
                // Empty strings are skipped and repeated strings collapse. Example: ["3", "", "5",
                // "3"] with current [5] inserts only 3. Text that is not a number makes int.Parse
                // throw.
                foreach (string competence in competenceIDs.Where(c => c != string.Empty).Distinct())
                    if (!current.Contains(int.Parse(competence)))
                        context.Entrevista_VarCompetencias.InsertOnSubmit(new Entrevista_VarCompetencias { id_var_competencia = int.Parse(competence), id_entrevista = interview.id_entrevista, bit_evaluada = false, fecha_actualizacion = DateTime.Now });
                // Saves the new assignments, and the link row when the interview was just created;
                // with nothing pending it changes nothing.
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Quita de las entrevistas validas del proceso las competencias no evaluadas que ya no estan
        /// entre las seleccionadas.
        /// </summary>
        public void QuitaCompetenciasEntrevistador(List<int> selectedCompetences, int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The database filter covers all interviewers' valid interviews and unevaluated
                // assignments, null counted as unevaluated. The selection is applied in memory.
                // Example: selected [1, 2], unevaluated 1 and 3, evaluated 4: only 3 is deleted,
                // and 4 stays although it is not selected.
                var remove = (from PPE in context.Persona_Proceso_Entrevista
                              join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                              join EVC in context.Entrevista_VarCompetencias on E.id_entrevista equals EVC.id_entrevista
                              where PPE.id_persona_proceso == personProcessID && !E.bit_invalido && EVC.bit_evaluada != true
                              select EVC).ToList().Where(c => !selectedCompetences.Contains(c.id_var_competencia));
                // The removal spans every interviewer of the process, not only one interview.
                context.Entrevista_VarCompetencias.DeleteAllOnSubmit(remove);
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Invalida las entrevistas del proceso que se quedaron sin competencias.
        /// </summary>
        public void CancelaEntrevistaSinCompetencias(int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only interviews with no competence rows at all are invalidated. Once marked,
                // they vanish from every valid-interview query, such as the interviewer list of
                // the process. The entities are tracked by the context, so setting the flag is
                // enough for the submit below.
                foreach (Entrevista interview in (from PPE in context.Persona_Proceso_Entrevista
                                                  join E in context.Entrevista on PPE.id_entrevista equals E.id_entrevista
                                                  where PPE.id_persona_proceso == personProcessID && !E.bit_invalido
                                                      && !context.Entrevista_VarCompetencias.Any(c => c.id_entrevista == E.id_entrevista)
                                                  select E))
                    interview.bit_invalido = true;
                context.SubmitChanges();
            }
        }
    }
}

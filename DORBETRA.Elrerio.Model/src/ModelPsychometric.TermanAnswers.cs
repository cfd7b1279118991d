/*
 * Saves a candidate's Terman test answers and reads question lists and section timing, with each
 * method opening its own ElrerioDataContext and disposing it before returning. Each save method
 * turns every DataTable row into a Respuestas_examen_persona entity, reading columns by name, and
 * commits all of its work with a single SubmitChanges call. The three save methods differ in how
 * they treat rows already stored: task 4 replaces them, the general method updates or inserts, and
 * task 10 always inserts. The read methods project a view or count into a DataTable or an integer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;
using System.Data.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Class Psychometric. Implements all methods related to tests and tasks.
    /// </summary>

    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// Replaces stored answers in one batch. For every row it queries the stored answers with
        /// the same person-exam and the same id_respuestas_prueba, marks them for deletion and
        /// queues a fresh entity built from the row. The deletes and inserts are only sent at the
        /// final SubmitChanges, so the queries inside the loop still see the original rows.
        /// </summary>
        public void SaveAnswersTermanTask4(DataTable answers)
        {
            using (ElrerioDataContext dataContext = new ElrerioDataContext())
            {
                List<Respuestas_examen_persona> lstToDelete = new List<Respuestas_examen_persona>();
                List<Respuestas_examen_persona> lstToSave = new List<Respuestas_examen_persona>();

                foreach (DataRow dr in answers.Rows)
                {
                    List<Respuestas_examen_persona> answersDeleted = dataContext.Respuestas_examen_persona
                        .Where(rep => rep.id_examen_persona == dr.Field<long>("id_examen_persona")
                        && rep.id_respuestas_prueba == dr.Field<int?>("id_respuestas_prueba")).ToList();

                    if (answersDeleted.Count > 0)
                        lstToDelete.AddRange(answersDeleted);

                    Respuestas_examen_persona ansToSave = new Respuestas_examen_persona();
                    ansToSave.id_examen_persona = dr.Field<long>("id_examen_persona");
                    ansToSave.id_preguntas_prueba = dr.Field<int>("id_preguntas_prueba");
                    // A null answer id becomes 0: a row holding DBNull stores 0, and a row holding
                    // 5 stores 5. The nullable read comes first because Field<int> cannot take a
                    // null value.
                    ansToSave.id_respuestas_prueba = dr.Field<int?>("id_respuestas_prueba") == null ? 0 : dr.Field<int>("id_respuestas_prueba");
                    ansToSave.resp_mas = dr.Field<int?>("resp_mas");
                    ansToSave.resp_menos = dr.Field<int?>("resp_menos");
                    ansToSave.resp_numero = dr.Field<decimal?>("resp_numero");
                    ansToSave.resp_alpha = dr.Field<string>("resp_alpha");
                    ansToSave.resp_seleccion = dr.Field<int?>("resp_seleccion");
                    lstToSave.Add(ansToSave);
                }

                if (lstToDelete.Count > 0)
                    dataContext.Respuestas_examen_persona.DeleteAllOnSubmit(lstToDelete);

                if (lstToSave.Count > 0)
                    dataContext.Respuestas_examen_persona.InsertAllOnSubmit(lstToSave);

                dataContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Upserts answers. It looks up stored answers by person-exam, question and resp_mas. If
        /// the first match has a positive key, every match is changed in place. Otherwise a new
        /// entity is queued for insertion.
        /// </summary>
        public void SaveAnswersTerman(DataTable answers)
        {
            using (ElrerioDataContext dataContext = new ElrerioDataContext())
            {
                List<Respuestas_examen_persona> lstToSave = new List<Respuestas_examen_persona>();

                foreach (DataRow dr in answers.Rows)
                {
                    List<Respuestas_examen_persona> savedAnswers = dataContext.Respuestas_examen_persona
                        .Where(rep => rep.id_examen_persona == dr.Field<long>("id_examen_persona")
                        && rep.id_preguntas_prueba == dr.Field<int>("id_preguntas_prueba")
                        && object.Equals(rep.resp_mas, dr.Field<int?>("resp_mas"))).ToList();

                    if (savedAnswers.Count > 0 && savedAnswers[0].id_Respuestas_examen_persona > 0)
                    {
                        // The context tracks these entities, so the changed fields are written
                        // back as updates by the SubmitChanges at the end of the method.
                        foreach (Respuestas_examen_persona resExPer in savedAnswers)
                        {
                            resExPer.id_respuestas_prueba = dr.Field<int?>("id_respuestas_prueba") == null ? 0 : dr.Field<int>("id_respuestas_prueba");
                            resExPer.resp_mas = dr.Field<int?>("resp_mas");
                            resExPer.resp_menos = dr.Field<int?>("resp_menos");
                            resExPer.resp_numero = dr.Field<decimal?>("resp_numero");
                            resExPer.resp_alpha = dr.Field<string>("resp_alpha");
                            resExPer.resp_seleccion = dr.Field<int?>("resp_seleccion");
                        }
                    }
                    else
                    {
                        Respuestas_examen_persona ansToSave = new Respuestas_examen_persona();
                        ansToSave.id_examen_persona = dr.Field<long>("id_examen_persona");
                        ansToSave.id_preguntas_prueba = dr.Field<int>("id_preguntas_prueba");
                        ansToSave.id_respuestas_prueba = dr.Field<int?>("id_respuestas_prueba") == null ? 0 : dr.Field<int>("id_respuestas_prueba");
                        ansToSave.resp_mas = dr.Field<int?>("resp_mas");
                        ansToSave.resp_menos = dr.Field<int?>("resp_menos");
                        ansToSave.resp_numero = dr.Field<decimal?>("resp_numero");
                        ansToSave.resp_alpha = dr.Field<string>("resp_alpha");
                        ansToSave.resp_seleccion = dr.Field<int?>("resp_seleccion");
                        lstToSave.Add(ansToSave);
                    }
                }

                // Inserts and updates from the loop are committed together in the one
                // SubmitChanges call.
                if (lstToSave.Count > 0)
                    dataContext.Respuestas_examen_persona.InsertAllOnSubmit(lstToSave);

                dataContext.SubmitChanges();
            }
        }


        /// <summary>
        /// Inserts every row as a new answer without checking what is already stored. When the
        /// table is empty, SubmitChanges is never called.
        /// </summary>
        public void SaveAnswersTermanTask10(DataTable answers)
        {
            using (ElrerioDataContext dataContext = new ElrerioDataContext())
            {
                List<Respuestas_examen_persona> lstToSave = new List<Respuestas_examen_persona>();

                foreach (DataRow dr in answers.Rows)
                {
                    Respuestas_examen_persona ansToSave = new Respuestas_examen_persona();
                    ansToSave.id_examen_persona = dr.Field<long>("id_examen_persona");
                    ansToSave.id_preguntas_prueba = dr.Field<int>("id_preguntas_prueba");
                    ansToSave.id_respuestas_prueba = dr.Field<int?>("id_respuestas_prueba") == null ? 0 : dr.Field<int>("id_respuestas_prueba");
                    ansToSave.resp_mas = dr.Field<int?>("resp_mas");
                    ansToSave.resp_menos = dr.Field<int?>("resp_menos");
                    ansToSave.resp_numero = dr.Field<decimal?>("resp_numero");
                    ansToSave.resp_alpha = dr.Field<string>("resp_alpha");
                    ansToSave.resp_seleccion = dr.Field<int?>("resp_seleccion");
                    lstToSave.Add(ansToSave);
                }

                if (lstToSave.Count > 0)
                {
                    dataContext.Respuestas_examen_persona.InsertAllOnSubmit(lstToSave);
                    dataContext.SubmitChanges();
                }

            }
        }

        /// <summary>
        /// Returns the questions of one section in one language, excluding demo questions and
        /// sorted by posicionamiento. The description is passed through Decrypt only when decrypt
        /// is true.
        /// </summary>
        public DataTable GetQuestionsListBySectionID(int languageID, int sectionID, bool decrypt)
        {
            using (ElrerioDataContext dataContext = new ElrerioDataContext())
            {
                var questions = from ppv in dataContext.Preguntas_Prueba_View
                         where ppv.id_seccion_cuestionario == sectionID && ppv.isDemo == false && ppv.id_idioma == languageID
                         orderby ppv.posicionamiento
                         select new { ppv.id_preguntas_prueba, ppv.id_cuestionario, ppv.id_texto, ppv.id_tipo_pregunta, ppv.posicionamiento, ppv.isDemo, 
                             ppv.id_texto_url_imagen, ppv.id_seccion_cuestionario, pregunta_descripcion = decrypt ? 
                             Decrypt(ppv.pregunta_descripcion): ppv.pregunta_descripcion,
                             ppv.url_imagen, ppv.id_idioma, ppv.IsBinary, ppv.respuestas_requeridas, ppv.imagen };
                // The table is built inside the using block, so the query runs before the data
                // context is disposed.
                return questions.AsDataTable();
            }
        }


        /// <summary>
        /// Hands the lookup to InteractiveBusinessComponent, passing the exam, section and language
        /// IDs.
        /// </summary>
        public DataTable GetQuestionsListBySectionIDPPV(int languageID, int sectionID, bool decrypt, long ExamID)
        {
            InteractiveBusinessComponent oInteractiveBusinessComponent = new InteractiveBusinessComponent();
            return oInteractiveBusinessComponent.GetQuestionsListPPV(ExamID, sectionID, languageID);

        }


        /// <summary>
        /// Returns the seconds used on a section for one person-exam. A null time in the stored row
        /// becomes 0.
        /// </summary>
        public int GetSectionAnswered(int sectionQuestionnaireID, long personExamID)
        {
            using (ElrerioDataContext dataContext = new ElrerioDataContext())
            {
                List<int> sectionAnswered = dataContext.Examen_Seccion_Contestada
                    .Where(esc => esc.id_seccion_cuestionario == sectionQuestionnaireID && esc.id_examen_persona == personExamID)
                    .Select(esc => esc.tiempo_utilizado_segundos == null ? 0 : esc.tiempo_utilizado_segundos).ToList();

                // Only the first matching row is used. When no row matches, execution falls
                // through to the 0 returned below.
                if (sectionAnswered.Count > 0)
                    return sectionAnswered[0];
            }
            return 0;
        }

        
    }
}

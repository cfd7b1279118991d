/*
 * Reads and replaces a candidate's psychometric exam answers through LINQ to SQL, with each method
 * opening its own ElrerioDataContext and disposing it before it returns. One method flattens a
 * section's non-demo questions and their answer options into a DataTable. The other two rewrite
 * stored person-exam answers: one clears a whole section found through one of its questions, and
 * the other swaps each supplied answer for a new row in a single submit. No state is shared
 * between calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric :   ModelBase
    {

        /// <summary>
        /// The DefaultIfEmpty join is a left join, so a question with no answer options still
        /// yields one row. The condition isDemo != true keeps rows whose isDemo is null as well as
        /// false. Sorting by question position and then answer position keeps each question's
        /// options together and in display order.
        /// </summary>
        public DataTable GetAbstractaQuestionsAnswersBySectionID(int languageID, int sectionID) {

            using (ElrerioDataContext context = new ElrerioDataContext()) {

                var question_answer =
                       (
                       from ppv in context.Preguntas_Prueba_View
                       from rpv in context.Respuestas_Prueba_View.Where(f => f.id_preguntas_prueba == ppv.id_preguntas_prueba).DefaultIfEmpty()
                       where (ppv.id_seccion_cuestionario == sectionID && ppv.isDemo != true)
                       orderby ppv.posicionamiento, rpv.posicionamiento
                       select new
                       {
                           id_preguntas_prueba = ppv.id_preguntas_prueba,
                           pregunta_descripcion = ppv.pregunta_descripcion,
                           posicionamiento_pregunta = ppv.posicionamiento,
                           id_respuestas_prueba = rpv.id_respuestas_prueba,
                           respuesta_descripcion = rpv.respuesta_descripcion,
                           posicionamiento_respuesta = rpv.posicionamiento,
                           id_tipo_pregunta = ppv.id_tipo_pregunta
                       }
                       );


                // The query is deferred and only runs here, so this call must stay inside the
                // using block; enumerating after the context is disposed would fail.
                return question_answer.AsDataTable();
            }

        }
        
        /// <summary>
        /// questionTestID is a question id, used only to find its section. If this exam has no
        /// stored answer to that question, the lookup is empty and nothing is deleted, even when
        /// other answers in the section exist.
        /// </summary>
        public void DeleteAnswersTermanBySection(long personExamID, int questionTestID) {

            using (ElrerioDataContext context = new ElrerioDataContext()) {

                var secuencesAndQuestionTest = (from rep in context.Respuestas_examen_persona 
                                                                          join pp in context.Preguntas_prueba 
                                                                                on rep.id_preguntas_prueba equals pp.id_preguntas_prueba 
                                                                          where (rep.id_examen_persona == personExamID && pp.id_preguntas_prueba == questionTestID) 
                                                                          select new 
                                                                                    { 
                                                                                                                id_seccion_cuestionario = pp.id_seccion_cuestionario, 
                                                                                                                id_cuestionario = pp.id_cuestionario }).ToList();

                if (secuencesAndQuestionTest.Count > 0) { 

                    // Every matched row comes from the same question, so the first row's section
                    // is the section for all of them.
                    int? secQueId = secuencesAndQuestionTest[0].id_seccion_cuestionario;

                    List<Respuestas_examen_persona> answers = (from rep in context.Respuestas_examen_persona
                                                               join pp in context.Preguntas_prueba
                                                                     on rep.id_preguntas_prueba equals pp.id_preguntas_prueba
                                                               where (rep.id_examen_persona == personExamID &&
                                                                      pp.id_seccion_cuestionario == secQueId)
                                                               select rep).ToList();
                    // All answers this exam holds for the section are removed in one
                    // SubmitChanges.
                    if (answers.Count > 0) {
                        context.Respuestas_examen_persona.DeleteAllOnSubmit(answers);
                        context.SubmitChanges();
                    }
                }
            }
        
        } 


        /// <summary>
        /// Each row must carry id_examen_persona as long and id_preguntas_prueba as int.
        /// Field&lt;T&gt; throws if a column is missing or has another type. Every (exam, question)
        /// pair in the table ends up with exactly the stored rows built from the table.
        /// </summary>
        public void SaveAnswers3(DataTable candidateAnswersTable) {

            // A null or empty table returns without opening a context.
            if (candidateAnswersTable != null && candidateAnswersTable.Rows.Count > 0) { 
                using (ElrerioDataContext context = new ElrerioDataContext()) {

                    List<Respuestas_examen_persona> answersToDelete = new List<Respuestas_examen_persona>();
                    List<Respuestas_examen_persona> answersToAdd = new List<Respuestas_examen_persona>();

                    foreach (DataRow answer in candidateAnswersTable.Rows) {

                        // This runs one database query per row to find answers already stored for
                        // the same exam and question.
                        List<Respuestas_examen_persona> answersExistentes = (
                            from rep in context.Respuestas_examen_persona
                            where (
                                rep.id_examen_persona == answer.Field<long>("id_examen_persona") &&
                                rep.id_preguntas_prueba == answer.Field<int>("id_preguntas_prueba")
                               )
                            select rep).ToList();

                        if (answersExistentes.Count > 0)
                            answersToDelete.AddRange(answersExistentes);

                        Respuestas_examen_persona r = new Respuestas_examen_persona();
                        r.id_examen_persona = answer.Field<long>("id_examen_persona");
                        r.id_preguntas_prueba = answer.Field<int>("id_preguntas_prueba");
                        // A missing answer option is stored as 0. For example, a DBNull cell reads
                        // as null through Field<int?>, so 0 is assigned.
                        r.id_respuestas_prueba = answer.Field<int?>("id_respuestas_prueba") == null ? 0 : answer.Field<int>("id_respuestas_prueba");
                        r.resp_mas = answer.Field<int?>("resp_mas");
                        r.resp_menos = answer.Field<int?>("resp_menos");
                        r.resp_alpha = answer.Field<string>("resp_alpha");
                        r.resp_seleccion = answer.Field<int?>("resp_seleccion");
                        r.resp_numero = answer.Field<decimal?>("resp_numero");

                        answersToAdd.Add(r);
                    }
                    // Deletes and inserts are only queued here and are sent together by the single
                    // SubmitChanges below. Without an ambient transaction, LINQ to SQL wraps that
                    // submit in its own transaction, so a failure leaves no half-replaced answers.
                    if (answersToDelete.Count > 0)
                        context.Respuestas_examen_persona.DeleteAllOnSubmit(answersToDelete);

                    context.Respuestas_examen_persona.InsertAllOnSubmit(answersToAdd);
                    context.SubmitChanges();
                }
            } 
        }
    }
}

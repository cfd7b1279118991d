/*
 * Tracks a person's progress through exam sections and reads or clears that person's stored
 * answers, using tables linked by person-exam, questionnaire, section and question ids. Each
 * method opens its own ElrerioDataContext, queries it with LINQ and commits any changes with a
 * single SubmitChanges before the context is disposed. Saving a section first resolves the test id
 * through the exam's questionnaire, so the answered-section row is matched on exam, section and
 * test together.
 */
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Linq;
namespace DORBETRA.Elrerio.Model
{
    public partial class ModelPsychometric : ModelBase
    {
        public void SaveExamSection(long personExamID, int questionarieSectionID, bool isInteractive, int secondTimeUsed)
        {
            var keys = new { personExamID = personExamID, questionarieSectionID = questionarieSectionID };
            using (var context = new ElrerioDataContext())
            {
                // Indexing [0] throws when the person exam has no joined questionnaire row, so the
                // personExamID must exist; if several rows join, the first one is used.
                int testId = (from ep in context.Examen_persona
                              join c in context.Cuestionario
                              on ep.id_cuestionario equals c.id_cuestionario
                              where ep.id_examen_persona == keys.personExamID
                              select c.id_prueba).ToList()[0];

                /*Existe la seccion contestanda*/
                var sectionsAnswered = (from esc in context.Examen_Seccion_Contestada
                                        where (esc.id_examen_persona == keys.personExamID && esc.id_seccion_cuestionario == keys.questionarieSectionID &&
                                            esc.id_prueba == testId)
                                        select new { esc.id_examen_seccion_contestada, esc.id_examen_persona }).ToList();
                long sectionAnsweredId = 0;

                // Only the first matching answered-section row is used; extra duplicates are left
                // untouched.
                if (sectionsAnswered.Count > 0)
                    sectionAnsweredId = sectionsAnswered[0].id_examen_seccion_contestada;

                Examen_persona personExam =
                (from f in context.Examen_persona
                 where f.id_examen_persona == keys.personExamID
                 select f).SingleOrDefault();

                // The context tracks this entity, so the flag is written by the same SubmitChanges
                // as the section row.
                personExam.interactive = isInteractive;

                if (sectionAnsweredId > 0)
                {
                    /*si existe la actualiza*/
                    Examen_Seccion_Contestada section_answered =
                    (from f in context.Examen_Seccion_Contestada
                     where f.id_examen_seccion_contestada == sectionAnsweredId
                     select f).SingleOrDefault();

                    // The time is replaced, not added: saving 120 seconds and then 90 leaves 90.
                    section_answered.tiempo_utilizado_segundos = secondTimeUsed;
                }
                else
                {
                    /*Insertar el registro en Examen_Seccion_Contestada*/
                    Examen_Seccion_Contestada seccionContestada = new Examen_Seccion_Contestada();
                    seccionContestada.id_examen_persona = keys.personExamID;
                    seccionContestada.id_seccion_cuestionario = keys.questionarieSectionID;
                    seccionContestada.id_prueba = testId;
                    seccionContestada.tiempo_utilizado_segundos = secondTimeUsed;
                    context.Examen_Seccion_Contestada.InsertOnSubmit(seccionContestada);
                }
                // One call commits both the interactive flag and the updated or inserted section
                // row.
                context.SubmitChanges();
            }
        }

        public void DeleteAnswersIABySection(long personExamID, int sectionID)
        {
            var keys = new { personExamID = personExamID, sectionID = sectionID };
            using (var context = new ElrerioDataContext())
            {
                // The join on Preguntas_prueba keeps only answers to questions in the given
                // section; answers in other sections of the same exam stay. An empty result makes
                // SubmitChanges delete nothing.
                var sectionAnswers = (from rep in context.Respuestas_examen_persona
                          join pp in context.Preguntas_prueba on rep.id_preguntas_prueba equals pp.id_preguntas_prueba
                          where rep.id_examen_persona == keys.personExamID && pp.id_seccion_cuestionario == keys.sectionID
                          select rep).ToList();
                context.Respuestas_examen_persona.DeleteAllOnSubmit(sectionAnswers);
                context.SubmitChanges();
            }

        }

        public System.Data.DataTable GetAbstractaQuestionsAnswersTask10_Square_BySectionID(int personTestID, int questID)
        {
            var keys = new { personTestID = personTestID, questID = questID };
            using (var context = new ElrerioDataContext())
            {
                // The where clause on rep drops the rows that DefaultIfEmpty pads with no answer.
                // Each Respuestas_prueba row for the question repeats the same answers: four
                // options and one stored answer give four equal rows.
                var candidateAnswers = from rp in context.Respuestas_prueba
                         from rep in context.Respuestas_examen_persona.Where(f => f.id_preguntas_prueba == rp.id_preguntas_prueba).DefaultIfEmpty()
                         where (rep.id_preguntas_prueba == keys.questID && rep.id_examen_persona == keys.personTestID)
                         select new
                         {
                             rep.id_Respuestas_examen_persona,
                             rep.id_examen_persona,
                             rep.id_preguntas_prueba,
                             rep.id_respuestas_prueba,
                             rep.resp_mas,
                             rep.resp_menos,
                             rep.resp_alpha,
                             rep.resp_seleccion,
                             rep.resp_numero
                         };
                // Distinct collapses the repeats from the join, so four equal rows become one.
                return candidateAnswers.Distinct().AsDataTable();
            }
        }
    }
}

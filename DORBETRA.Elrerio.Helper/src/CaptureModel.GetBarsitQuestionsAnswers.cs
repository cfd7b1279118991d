/*
 * Fills the questions of one questionnaire section with the answers a person gave in one exam.
 * Answered questions are read from the answer table, unanswered non-demo ones are read separately
 * with empty answers, and both lists are merged in memory. Each question already held in the view
 * model is then matched by id and given its answer as text, so the caller gets back the same array
 * it passed in, changed in place.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System.Linq;

    using DORBETRA.Elrerio.Helper.Classes.ViewModels;

    /// <summary>
    ///     Estructura el modelo para el control de captura para todos los cuestionarios.
    /// </summary>
    public partial class CaptureModel : BaseModel
    {
        #region Propiedades Publicas

        /// <summary>
        ///     Obtiene las respuestas de las preguntas del cuestionario.
        /// </summary>
        /// <param name="context">Representa el contexto de la base de datos.</param>
        /// <param name="tq">Referencia que almacena las propiedades de los elementos de la pregunta.</param>
        /// <returns>Regresa las preguntas con las respuestas.</returns>
        public TestQuestionItem[] GetBarsitQuestionsAnswersBySectionID(Entities context, TestQuestionaireViewModel tq)
        {
            // Pairs each question with its answers through a left join, then keeps only non-demo
            // questions of the section whose answer belongs to tq.ExamId. The second projection
            // adds null second-answer fields so that this shape matches the one built for
            // unanswered questions below, which Concat needs.
            var preguntas = context.Preguntas_prueba.SelectMany(
                    PPB => context.Respuestas_examen_persona.Where(re => re.id_preguntas_prueba == PPB.id_preguntas_prueba).DefaultIfEmpty(),
                    (PPB, REX) => new { PPB, REX })
                .Where(
                    x => x.PPB.id_seccion_cuestionario == (int?)tq.Set.SectionId
                         && x.REX.id_examen_persona == tq.ExamId && x.PPB.isDemo == (bool?)false).Select(
                             x => new
                                     {
                                         x.PPB.id_preguntas_prueba,
                                         x.PPB.posicionamiento,
                                         x.PPB.id_tipo_pregunta,
                                         x.REX.id_respuestas_prueba,
                                         x.REX.resp_seleccion
                                     }).Distinct().ToList().Select(
                                         x => new
                                                 {
                                                     x.id_preguntas_prueba,
                                                     x.posicionamiento,
                                                     x.id_tipo_pregunta,
                                                     id_respuesta_prueba = (int?)x.id_respuestas_prueba,
                                                     x.resp_seleccion,
                                                     id_respuesta_prueba2 = (int?)null,
                                                     resp_seleccion2 = (int?)null
                                                 });

            // Selects the section's non-demo questions that have no answer in this exam, in order
            // of position, with every answer field null.
            var primeraPregunta = context.Preguntas_prueba.Where(
                PPB => PPB.id_seccion_cuestionario == (int?)tq.Set.SectionId
                       && PPB.isDemo == (bool?)false
                       && !context.Respuestas_examen_persona.Where(REP => REP.id_examen_persona == tq.ExamId)
                              .Select(REP => REP.id_preguntas_prueba)
                              .Distinct()
                              .Contains(PPB.id_preguntas_prueba)).OrderBy(PPB => PPB.posicionamiento).Select(
                PPB =>
                new
                    {
                        PPB.id_preguntas_prueba,
                        PPB.posicionamiento,
                        PPB.id_tipo_pregunta,
                        id_respuesta_prueba = (int?)null,
                        resp_seleccion = (int?)null,
                        id_respuesta_prueba2 = (int?)null,
                        resp_seleccion2 = (int?)null
                    }).Distinct();

            // Answered rows come before unanswered ones, and the unanswered query only runs here,
            // when the list is built.
            var final = preguntas.AsEnumerable().Concat(primeraPregunta).ToList();

            foreach (var item in tq.Set.Questions)
            {
                // If a question has several answer rows, the first one wins. Questions with no row
                // keep their current values.
                var re = final.Where(p => p.id_preguntas_prueba == item.QuestionId).Select(p => p).FirstOrDefault();
                if (re != null)
                {
                    // For example, a stored selection of 3 becomes "3", and an unanswered question
                    // becomes null.
                    item.answerAlpha = re.resp_seleccion == null ? (string)null : re.resp_seleccion.ToString();
                    // Both sources set resp_seleccion2 to null, so every matched question ends
                    // with answerAlpha2 null.
                    item.answerAlpha2 = re.resp_seleccion2 == null ? (string)null : re.resp_seleccion2.ToString();
                }
            }

            // This is the same array from tq, now holding the answers.
            return tq.Set.Questions;
        }

        #endregion
    }
}

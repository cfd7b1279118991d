/*
 * Builds the view model for a candidate's questionnaire page. GetTest loads the exam only when it
 * belongs to the given person process, fills test settings with localized name and instructions,
 * and calls GetTestSet for the current section only while the exam is active and neither completed
 * nor calculated. Question loading reads the section's questions with optional configuration,
 * localized text and image text, then hands tq to the answer, character and instruction loaders.
 * The regular, Raven and Barsit answer loaders share one query, which differs only in whether the
 * answer name comes from the text id or the image text id.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    internal partial class QuestionaireModel
    {
        /// <summary>
        /// Obtiene el examen de la persona con la sección que sigue (preguntas, respuestas e instrucciones); null si el examen no es de su proceso
        /// </summary>
        internal TestQuestionaireViewModel GetTest(int companyId, int personProcessId, int examId, int languageId, bool isDemo, bool isFirstAccessInSession)
        {
            // One context per call; everything placed on tq, including the set, is read before the
            // context is disposed.
            using (Entities context = new Entities())
            {
                // Joining through Persona_Proceso_Examen is what limits the exam to this person
                // process; SingleOrDefault throws if the joins produce more than one row for the
                // exam.
                var e = (from ppe in context.Persona_Proceso_Examen
                         join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                         join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                         join p in context.Prueba on c.id_prueba equals p.id_prueba
                         where ppe.id_persona_proceso == personProcessId && ep.id_examen_persona == examId
                         select new { ep, c.id_cuestionario, p }).SingleOrDefault();
                if (e == null) return null;   // no exam of the candidate's process

                // Nullable flags default to false and nullable settings to 0. The name falls back
                // to Prueba.nombre when no text exists in the language, demo mode uses the long
                // instructions and normal mode the short ones, and missing instructions become an
                // empty string.
                var tq = new TestQuestionaireViewModel
                {
                    ExamId = e.ep.id_examen_persona,
                    QuestionaireId = e.id_cuestionario,
                    LanguageId = languageId,
                    Active = e.ep.activa ?? false,
                    Completed = e.ep.completada ?? false,
                    Calculated = e.ep.calculado ?? false,
                    TimeAutoSave = e.p.tiempo_autoguardado ?? 0,
                    TimeManage = e.p.manejo_tiempo ?? 0,
                    GroupSize = e.p.columnas_por_renglon ?? 0,
                    TestAbbreviation = e.p.abreviatura,
                    TestName = GetText(context, e.p.id_texto_nombre, languageId) ?? e.p.nombre,
                    TestInstructions = GetText(context, isDemo ? e.p.id_instrucciones_largas : e.p.id_instrucciones_cortas, languageId) ?? string.Empty,
                };

                // A completed or calculated exam, or an inactive one, returns only the header
                // fields filled above.
                if (tq.Active && !tq.Completed && !tq.Calculated)
                {
                    this.GetTestSet(context, companyId, personProcessId, tq, isDemo, isFirstAccessInSession);
                }

                return tq;
            }
        }

        /// <summary>
        /// Text for one text id in one language, or null when no row matches, so callers can chain
        /// their own fallback with ??; FirstOrDefault takes one row if several exist.
        /// </summary>
        private static string GetText(Entities context, long? textId, int languageId)
        {
            return context.Texto_idioma.Where(ti => ti.id_texto == textId && ti.id_idioma == languageId).Select(ti => ti.texto).FirstOrDefault();
        }

        /// <summary>
        /// Obtiene las preguntas de la sección actual (las de ejemplo en demo) con sus respuestas, caracteres e instrucciones
        /// </summary>
        private void GetTestSetQuestions(Entities context, TestQuestionaireViewModel tq, bool isDemo, bool raven)
        {
            int sectionId = tq.Set.SectionId;
            // The DefaultIfEmpty joins keep questions that lack a PreguntaConfig, a text in the
            // language or an image text, and those columns then come back null; a question with
            // several matching config or text rows appears once per combination. Demo pages get
            // only questions with isDemo true, normal pages those with isDemo false or null,
            // ordered by posicionamiento.
            var rows = (from pp in context.Preguntas_prueba
                        from pc in context.PreguntaConfig.Where(f => f.id_pregunta_prueba == pp.id_preguntas_prueba).DefaultIfEmpty()
                        from ti in context.Texto_idioma.Where(f => f.id_texto == pp.id_texto && f.id_idioma == tq.LanguageId).DefaultIfEmpty()
                        from img in context.Texto_idioma.Where(f => f.id_texto == pp.id_texto_url_imagen && f.id_idioma == tq.LanguageId).DefaultIfEmpty()
                        where pp.id_seccion_cuestionario == sectionId && (pp.isDemo ?? false) == isDemo
                        orderby pp.posicionamiento
                        select new
                        {
                            pp.id_preguntas_prueba,
                            pp.posicionamiento,
                            pp.id_tipo_pregunta,
                            Name = ti.texto,
                            ImageName = img.texto,
                            pc
                        }).ToList();

            // Without a config row a question gets 0 for chars, max, instruction, items and sum,
            // ShowAnswers true, and Required and Special false; a null type id becomes enum value
            // 0.
            tq.Set.Questions = rows.Select(r => new TestQuestionItem
            {
                QuestionId = r.id_preguntas_prueba,
                Position = r.posicionamiento ?? 0,
                TypeQuestion = (TypeQuestionEnum)(r.id_tipo_pregunta ?? 0),
                Name = r.Name ?? string.Empty,
                ImageName = r.ImageName,
                CharsId = r.pc == null ? 0 : r.pc.id_caracter_soportado,
                CharsMax = r.pc == null ? 0 : r.pc.maximo_caracteres,
                InstructionId = r.pc == null ? 0 : r.pc.id_instruccion,
                Items = r.pc == null ? 0 : r.pc.campos,
                AnswersSum = r.pc == null ? 0 : r.pc.suma,
                ShowAnswers = r.pc == null || r.pc.mostrar_respuestas,
                Required = r.pc != null && r.pc.requerido,
                Special = r.pc != null && r.pc.especial,
            }).ToArray();

            // These three loaders receive tq after its Questions array has been assigned.
            this.GetTestSetAnswers(context, tq, isDemo);
            this.GetTestSetSupportedChars(context, tq);
            this.GetTestSetInstructions(context, tq);
        }

        /// <summary>
        /// Allport (Pruebas8): las preguntas de la sección se leen igual que las de los demás tests
        /// </summary>
        private void GetTestSetQuestionsAllport(Entities context, TestQuestionaireViewModel tq, bool isDemo, bool raven)
        {
            // The raven flag is passed on as is; GetTestSetQuestions does not use it in its query.
            this.GetTestSetQuestions(context, tq, isDemo, raven);
        }

        /// <summary>
        /// Respuestas de las preguntas: texto en el idioma del examen, carácter y pulsación de su configuración
        /// </summary>
        private List<TestAnswerItem> GetTestSetAnswersByQuestions(Entities context, TestQuestionaireViewModel tq, int[] questionIds)
        {
            // byImage false: each answer's name is the text of rp.id_texto in the exam language.
            return this.GetTestSetAnswersByQuestions(context, tq, questionIds, false);
        }

        /// <summary>
        /// Raven (A16): la respuesta es una imagen, su nombre es el de la imagen
        /// </summary>
        private List<TestAnswerItem> GetTestSetAnswersByQuestionsRaven(Entities context, TestQuestionaireViewModel tq, int[] questionIds)
        {
            // byImage true: each answer's name is the text of rp.id_texto_url_imagen in the exam
            // language.
            return this.GetTestSetAnswersByQuestions(context, tq, questionIds, true);
        }

        /// <summary>
        /// Barsit: las respuestas vienen encriptadas (tq.Encrypt) y se desencriptan después en GetTestSetAnswers
        /// </summary>
        private List<TestAnswerItem> GetTestSetAnswersByQuestionsBarsit(Entities context, TestQuestionaireViewModel tq, int[] questionIds)
        {
            // Same query as regular answers; nothing is decrypted in this method.
            return this.GetTestSetAnswersByQuestions(context, tq, questionIds, false);
        }

        private List<TestAnswerItem> GetTestSetAnswersByQuestions(Entities context, TestQuestionaireViewModel tq, int[] questionIds, bool byImage)
        {
            // Every answer of the listed questions is returned, unordered; an empty questionIds
            // array gives an empty list. The left joins leave config, character and text columns
            // null when those rows are missing, and byImage chooses which text id is matched for
            // all rows at once.
            var rows = (from rp in context.Respuestas_prueba
                        from rc in context.RespuestaConfig.Where(f => f.id_respuesta_prueba == rp.id_respuestas_prueba).DefaultIfEmpty()
                        from cs in context.CaracterSoportado.Where(f => f.id_caracter_soportado == rc.id_caracter_soportado).DefaultIfEmpty()
                        from ti in context.Texto_idioma.Where(f => f.id_texto == (byImage ? rp.id_texto_url_imagen : rp.id_texto) && f.id_idioma == tq.LanguageId).DefaultIfEmpty()
                        where questionIds.Contains(rp.id_preguntas_prueba)
                        select new
                        {
                            rp.id_preguntas_prueba,
                            rp.id_respuestas_prueba,
                            rp.posicionamiento,
                            ti.texto,
                            cs.caracteres,
                            pulsar = (bool?)rc.pulsar
                        }).ToList();

            // A missing text becomes an empty name, a null position 0, Push false when no
            // RespuestaConfig row exists, and Char stays null without a supported-character row.
            return rows.Select(r => new TestAnswerItem
            {
                QuestionId = r.id_preguntas_prueba,
                AnswerId = r.id_respuestas_prueba,
                Position = r.posicionamiento ?? 0,
                Name = r.texto ?? string.Empty,
                Char = r.caracteres,
                Push = r.pulsar ?? false
            }).ToList();
        }
    }
}

/*
 * Builds the view model for hand capture of a person's exam and fills the questions and answers of
 * its current section. GetTest reads the exam with its questionnaire and test and copies the
 * header values. Only when the exam is active and the process is open does it hand the model to
 * GetTestSet. GetTestSetQuestions fills tq.Set.Questions and then calls the answer, character and
 * instruction loaders, which work on the same context and model. The three answer wrappers share
 * one query, which differs only in whether the text comes from the image text id.
 */
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Capture;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class CaptureModel
    {
        /// <summary>
        /// The person's exam for manual capture: the test's data and, while the exam is open (and
        /// the process too, unless ignoreStatusProcess), the section at the given position or the
        /// next one to capture, with its questions, answers and instructions.
        /// </summary>
        public TestQuestionaireViewModel GetTest(int companyId, int personProcessId, long examId, int languageId, bool isAlreadySignedExamination, bool ignoreStatusProcess, int? position = null)
        {
            // One context serves the exam query, the text lookups and GetTestSet, so it stays open
            // until the model is complete.
            using (Entities context = new Entities())
            {
                // Inner joins drop an exam that has no questionnaire or whose questionnaire has no
                // test; Single then throws, as it also does when examId matches no row.
                var e = (from ep in context.Examen_persona
                         join c in context.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                         join p in context.Prueba on c.id_prueba equals p.id_prueba
                         where ep.id_examen_persona == examId
                         select new { ep, c.id_cuestionario, p }).Single();

                // Nullable flags default to false and numeric settings to 0; the name falls back
                // to p.nombre when the language has no text, while the instructions stay null in
                // that case.
                var tq = new TestQuestionaireViewModel
                {
                    personProcessId = personProcessId,
                    ExamId = e.ep.id_examen_persona,
                    QuestionaireId = e.id_cuestionario,
                    LanguageId = languageId,
                    Active = e.ep.activa ?? false,
                    Completed = e.ep.completada ?? false,
                    Calculated = e.ep.calculado ?? false,
                    isInteractive = e.ep.interactive,
                    TimeAutoSave = e.p.tiempo_autoguardado ?? 0,
                    TimeManage = e.p.manejo_tiempo ?? 0,
                    GroupSize = e.p.columnas_por_renglon ?? 0,
                    TestAbbreviation = e.p.abreviatura,
                    TestName = GetText(context, e.p.id_texto_nombre, languageId) ?? e.p.nombre,
                    TestInstructions = GetText(context, e.p.id_instrucciones_cortas, languageId)
                };

                // With ignoreStatusProcess the database is not queried. Otherwise the process is
                // open only if a Persona_Proceso row with this id exists and its status is not
                // Completo; a missing row counts as closed.
                bool processOpen = ignoreStatusProcess || context.Persona_Proceso.Any(f => f.id_persona_proceso == personProcessId && f.id_estatus_proceso != (int)EstatusProcesoEnum.Completo);
                // When the exam is inactive or the process is closed, the model is returned with
                // header values only. The signed flag is passed to GetTestSet inverted.
                if (tq.Active && processOpen)
                    GetTestSet(context, companyId, personProcessId, tq, false, !isAlreadySignedExamination, position);

                return tq;
            }
        }

        /// <summary>
        /// Returns null when no text exists for that id and language; GetTest relies on this null
        /// to fall back to the test's own name.
        /// </summary>
        private static string GetText(Entities context, long? textId, int languageId)
        {
            return context.Texto_idioma.Where(ti => ti.id_texto == textId && ti.id_idioma == languageId).Select(ti => ti.texto).FirstOrDefault();
        }

        /// <summary>
        /// The questions of the current section (the example ones in demo) in their order, with
        /// their configuration, answers, supported characters and instructions.
        /// </summary>
        private void GetTestSetQuestions(Entities context, TestQuestionaireViewModel tq, bool isDemo, bool orderTest)
        {
            // Reads tq.Set, so the set must already be assigned before this runs; a null Set
            // throws here.
            int sectionId = tq.Set.SectionId;
            // Left joins keep questions that have no config or translation. The demo filter treats
            // a null isDemo as false, and the rows come sorted by posicionamiento.
            var rows = (from pp in context.Preguntas_prueba
                        from pc in context.PreguntaConfig.Where(f => f.id_pregunta_prueba == pp.id_preguntas_prueba).DefaultIfEmpty()
                        from ti in context.Texto_idioma.Where(f => f.id_texto == pp.id_texto && f.id_idioma == tq.LanguageId).DefaultIfEmpty()
                        from img in context.Texto_idioma.Where(f => f.id_texto == pp.id_texto_url_imagen && f.id_idioma == tq.LanguageId).DefaultIfEmpty()
                        where pp.id_seccion_cuestionario == sectionId && (pp.isDemo ?? false) == isDemo
                        orderby pp.posicionamiento
                        select new { pp.id_preguntas_prueba, pp.posicionamiento, pp.id_tipo_pregunta, Name = ti.texto, ImageName = img.texto, pc }).ToList();

            // A question without a config row gets 0 for every count and id, ShowAnswers true, and
            // Required and Special false. Name becomes empty when it has no text, while ImageName
            // may stay null.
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
                Special = r.pc != null && r.pc.especial
            }).ToArray();

            // These loaders read tq.Set.Questions, so they must run after the assignment above.
            GetTestSetAnswers(context, tq, isDemo);
            GetTestSetSupportedChars(context, tq);
            GetTestSetInstructions(context, tq);
        }

        /// <summary>
        /// Allport (P8): its questions are read like those of the other tests.
        /// </summary>
        private void GetTestSetQuestionsAllport(Entities context, TestQuestionaireViewModel tq, bool isDemo, bool orderTest)
        {
            GetTestSetQuestions(context, tq, isDemo, orderTest);
        }

        /// <summary>
        /// Answers of the questions: text in the exam's language, character and push flag.
        /// </summary>
        private TestAnswerItem[] GetTestSetAnswersByQuestions(Entities context, TestQuestionaireViewModel tq, int[] questionIds)
        {
            return GetTestSetAnswersByQuestions(context, tq, questionIds, false);
        }

        /// <summary>
        /// Raven: the answer is an image, named by its image text.
        /// </summary>
        private TestAnswerItem[] GetTestSetAnswersByQuestionsRaven(Entities context, TestQuestionaireViewModel tq, int[] questionIds)
        {
            return GetTestSetAnswersByQuestions(context, tq, questionIds, true);
        }

        /// <summary>
        /// Barsit: answers come encrypted (tq.Encrypt) and are decrypted in GetTestSetAnswers.
        /// </summary>
        private TestAnswerItem[] GetTestSetAnswersByQuestionsBarsit(Entities context, TestQuestionaireViewModel tq, int[] questionIds)
        {
            return GetTestSetAnswersByQuestions(context, tq, questionIds, false);
        }

        /// <summary>
        /// byImage selects id_texto_url_imagen instead of id_texto as the text to show. No orderby
        /// is applied, so callers must use Position to order answers; an empty questionIds array
        /// yields no rows.
        /// </summary>
        private TestAnswerItem[] GetTestSetAnswersByQuestions(Entities context, TestQuestionaireViewModel tq, int[] questionIds, bool byImage)
        {
            // When an answer has no RespuestaConfig, rc is null, so cs finds no match and pulsar
            // is null.
            var rows = (from rp in context.Respuestas_prueba
                        from rc in context.RespuestaConfig.Where(f => f.id_respuesta_prueba == rp.id_respuestas_prueba).DefaultIfEmpty()
                        from cs in context.CaracterSoportado.Where(f => f.id_caracter_soportado == rc.id_caracter_soportado).DefaultIfEmpty()
                        from ti in context.Texto_idioma.Where(f => f.id_texto == (byImage ? rp.id_texto_url_imagen : rp.id_texto) && f.id_idioma == tq.LanguageId).DefaultIfEmpty()
                        where questionIds.Contains(rp.id_preguntas_prueba)
                        select new { rp.id_preguntas_prueba, rp.id_respuestas_prueba, rp.posicionamiento, ti.texto, cs.caracteres, pulsar = (bool?)rc.pulsar }).ToList();

            // Missing text becomes an empty Name, Char may stay null, and a null pulsar becomes
            // Push false.
            return rows.Select(r => new TestAnswerItem
            {
                QuestionId = r.id_preguntas_prueba,
                AnswerId = r.id_respuestas_prueba,
                Position = r.posicionamiento ?? 0,
                Name = r.texto ?? string.Empty,
                Char = r.caracteres,
                Push = r.pulsar ?? false
            }).ToArray();
        }
    }
}

/*
 * Reads the data the candidate's interactive test pages show: the person's open process, the
 * company's privacy notice, the exams assigned to the process, and the question and answer lists
 * of one exam or section. Each method opens its own data context and disposes of it before
 * returning, so the methods share no state and can be called in any order. Most queries run in the
 * database up to ToList. The stored text columns are then decrypted in memory, and the rows become
 * a DataTable through AsDataTable. Questions that already have an answer are found with Any over
 * Respuestas_examen_persona for the same exam and question.
 */
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Reads of the candidate's own test pages (welcome, privacy, assigned tests, answer pages).
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// The person's open process (status 1) in a vacancy of the company, 0 when there is none.
        /// </summary>
        public int GetPersonProcessID(int personID, int companyID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The join to Vacante limits the search to this company's vacancies. Sorting by id
                // descending and taking the first row picks the highest process id when the person
                // has several open processes. FirstOrDefault on an int gives 0 when none match.
                return (from pp in ctx.Persona_Proceso
                        join v in ctx.Vacante on pp.id_vacante equals v.id_vacante
                        where pp.id_persona == personID && v.id_empresa == companyID && pp.id_estatus_proceso == 1
                        orderby pp.id_persona_proceso descending
                        select pp.id_persona_proceso).FirstOrDefault();
            }
        }

        /// <summary>
        /// The company's privacy notice for the candidates, in the first language it has one.
        /// </summary>
        public string getPrivacyMessage(int companyID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Sorting by id_idioma makes the lowest language id win when the notice exists in
                // several languages. When the company has no notice, FirstOrDefault yields null
                // and that null is what Decrypt receives.
                return Decrypt((from e in ctx.EmpresaTextosInteractive
                                join t in ctx.Texto_idioma on e.id_texto_avisoPrivacidad equals t.id_texto
                                where e.id_empresa == companyID
                                orderby t.id_idioma
                                select t.texto).FirstOrDefault());
            }
        }

        /// <summary>
        /// The active interactive exams of a person's process, by test order. Columns by position:
        /// 0 exam, 1 process, 2 test, 3 abbreviation, 4 questionnaire, 5 test name, 6 completed,
        /// 7 page, 8 order, 9 scheduled date, 10 retaken, 11 description, 12 minutes (text).
        /// </summary>
        public DataTable GetTestsForInteractive(int personID, int personProcessID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The inner joins drop any exam whose questionnaire or test row is missing. Only
                // active interactive exams of this person's process are kept. The minutos member
                // is a correlated sum over the questionnaire's sections and comes back null when
                // the questionnaire has no sections.
                var rows = (from ppe in ctx.Persona_Proceso_Examen
                            join pp in ctx.Persona_Proceso on ppe.id_persona_proceso equals pp.id_persona_proceso
                            join ep in ctx.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                            join c in ctx.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            join p in ctx.Prueba on c.id_prueba equals p.id_prueba
                            where ppe.id_persona_proceso == personProcessID && pp.id_persona == personID
                                  && ep.activa == true && ep.interactive == true
                            orderby p.orden
                            select new
                            {
                                ep.id_examen_persona,
                                ppe.id_persona_proceso,
                                p.id_prueba,
                                p.abreviatura,
                                ep.id_cuestionario,
                                p.nombre,
                                ep.completada,
                                p.id_pagina,
                                p.orden,
                                ep.fecha_programacion,
                                ppe.bit_retomado,
                                p.descripcion,
                                minutos = ctx.Seccion_Cuestionario.Where(s => s.id_cuestionario == ep.id_cuestionario).Sum(s => s.tiempo_minutos)
                            }).ToList();
                // This second projection runs in memory. It decrypts the name and description,
                // turns a null completada into false, and gives the minutes as text. For example,
                // sections of 10 and 15 minutes give "25", and no sections give "0".
                return rows.Select(r => new
                {
                    r.id_examen_persona,
                    r.id_persona_proceso,
                    r.id_prueba,
                    r.abreviatura,
                    r.id_cuestionario,
                    nombre = Decrypt(r.nombre),
                    completada = r.completada ?? false,
                    r.id_pagina,
                    r.orden,
                    r.fecha_programacion,
                    r.bit_retomado,
                    descripcion = Decrypt(r.descripcion),
                    tiempo = (r.minutos ?? 0).ToString()
                }).AsDataTable();
            }
        }

        /// <summary>
        /// The exam's questions that have no answer yet, in their order.
        /// </summary>
        public DataTable GetQuestionsListCleGor(int languageID, long examID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Single throws when no exam has this id, so the method needs an existing exam.
                int questionaryID = ctx.Examen_persona.Single(e => e.id_examen_persona == examID).id_cuestionario;
                // The filter keeps the non-demo questions in the requested language that have no
                // answer row for this exam yet. Once a question is answered, it drops out of the
                // list.
                return QuestionRows(ctx.Preguntas_Prueba_View.Where(q => q.id_cuestionario == questionaryID && q.isDemo != true && q.id_idioma == languageID
                                                                      && !ctx.Respuestas_examen_persona.Any(r => r.id_examen_persona == examID && r.id_preguntas_prueba == q.id_preguntas_prueba)), true);
            }
        }

        /// <summary>
        /// The answers offered for the questionnaire's questions that the exam has not answered.
        /// </summary>
        public DataTable GetAnswersListCleGor(int languageID, int questionaryID, long examID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The join gives one row per offered answer, and the question and its answers must
                // both be in the requested language. Sorting by question position and then answer
                // position keeps each question's answers together and in order. Answered questions
                // are left out, as in GetQuestionsListCleGor.
                return (from q in ctx.Preguntas_Prueba_View
                        join r in ctx.Respuestas_Prueba_View on q.id_preguntas_prueba equals r.id_preguntas_prueba
                        where q.id_cuestionario == questionaryID && q.isDemo != true && q.id_idioma == languageID && r.id_idioma == languageID
                              && !ctx.Respuestas_examen_persona.Any(a => a.id_examen_persona == examID && a.id_preguntas_prueba == q.id_preguntas_prueba)
                        orderby q.posicionamiento, r.posicionamiento
                        select new { r.id_respuestas_prueba, r.id_preguntas_prueba, r.posicionamiento, r.respuesta_descripcion, r.url_imagen })
                        .ToList().Select(r => new { r.id_respuestas_prueba, r.id_preguntas_prueba, r.posicionamiento, respuesta_descripcion = Decrypt(r.respuesta_descripcion), r.url_imagen }).AsDataTable();
            }
        }

        /// <summary>
        /// The answers the exam has saved.
        /// </summary>
        public DataTable GetExamAnswersListCleGor(int languageID, long examID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The rows are the exam's saved answer entities in order of question id, not
                // question position.
                return ctx.Respuestas_examen_persona.Where(r => r.id_examen_persona == examID).OrderBy(r => r.id_preguntas_prueba).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The section's questions with the exam's saved answer ids (most and least), null where
        /// a question has no answer yet.
        /// </summary>
        public DataTable GetQuestionsAnswersValBySectionID(int languageID, long examID, int sectionID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The from with DefaultIfEmpty is a left join, so every question in the section
                // appears once, and a is null where the exam has no answer for it. Casting
                // id_respuestas_prueba to int? lets that column carry null for such a question
                // instead of a zero.
                return (from q in ctx.Preguntas_Prueba_View
                        from a in ctx.Respuestas_examen_persona.Where(a => a.id_examen_persona == examID && a.id_preguntas_prueba == q.id_preguntas_prueba).DefaultIfEmpty()
                        where q.id_seccion_cuestionario == sectionID && q.isDemo != true && q.id_idioma == languageID
                        orderby q.posicionamiento
                        select new
                        {
                            q.id_preguntas_prueba,
                            q.posicionamiento,
                            q.pregunta_descripcion,
                            id_respuesta_mas = a.resp_mas,
                            id_respuesta_menos = a.resp_menos,
                            id_respuestas_prueba = (int?)a.id_respuestas_prueba
                        }).ToList().Select(q => new { q.id_preguntas_prueba, q.posicionamiento, pregunta_descripcion = Decrypt(q.pregunta_descripcion), q.id_respuesta_mas, q.id_respuesta_menos, q.id_respuestas_prueba }).AsDataTable();
            }
        }

        /// <summary>
        /// The section's questions for the exam (demo questions left out) with any saved answer.
        /// </summary>
        public DataTable GetQuestionsListBySectionBaremoAndExam(int sectionID, long examID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The language is fixed at 1 here, so the section's questions are read only in
                // that language.
                int languageID = 1;
                // As in GetQuestionsAnswersValBySectionID, the left join keeps unanswered
                // questions, whose resp_numero and resp_seleccion come back null.
                return (from q in ctx.Preguntas_Prueba_View
                        from a in ctx.Respuestas_examen_persona.Where(a => a.id_examen_persona == examID && a.id_preguntas_prueba == q.id_preguntas_prueba).DefaultIfEmpty()
                        where q.id_seccion_cuestionario == sectionID && q.isDemo != true && q.id_idioma == languageID
                        orderby q.posicionamiento
                        select new { q.id_preguntas_prueba, q.posicionamiento, q.pregunta_descripcion, resp_numero = a.resp_numero, resp_seleccion = a.resp_seleccion })
                        .ToList().Select(q => new { q.id_preguntas_prueba, q.posicionamiento, pregunta_descripcion = Decrypt(q.pregunta_descripcion), q.resp_numero, q.resp_seleccion }).AsDataTable();
            }
        }

        /// <summary>
        /// The section's demo questions; last9 takes the series ones (two answers required),
        /// otherwise the one-answer ones, as GetBarsitQuestionsList splits the exam's questions.
        /// </summary>
        public DataTable GetBarsitDemoQuestion(int languageID, int sectionID, bool last9)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // last9 picks the questions whose respuestas_requeridas is 2, and otherwise those
                // whose value is 1. A demo question with any other value is never returned by
                // either call.
                var demos = ctx.Preguntas_Prueba_View.Where(q => q.id_seccion_cuestionario == sectionID && q.isDemo == true && q.id_idioma == languageID && q.respuestas_requeridas == (last9 ? 2 : 1))
                                                     .OrderBy(q => q.posicionamiento).ToList();
                // Only the question text is decrypted. The image URL is passed through as stored.
                return demos.Select(q => new
                {
                    q.id_preguntas_prueba,
                    q.id_seccion_cuestionario,
                    q.posicionamiento,
                    pregunta_descripcion = Decrypt(q.pregunta_descripcion),
                    q.id_tipo_pregunta,
                    q.url_imagen
                }).AsDataTable();
            }
        }

        /// <summary>
        /// The demo questions of a section, one row per answer (the page binds the example's answers), decrypted.
        /// </summary>
        public DataTable GetAllportDemoQuestions(int languageID, int sectionID)
        {
            // Both the language and the section go through unchanged to
            // GetDemoQuestionBySectionID, with its last argument set to true.
            return GetDemoQuestionBySectionID(languageID, sectionID, true);
        }
    }
}

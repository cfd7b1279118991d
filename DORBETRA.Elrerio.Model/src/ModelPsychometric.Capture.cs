/*
 * Reads the questions, offered answers and saved answers shown on the capture pages of the
 * psychometric tests, and locates where an exam starts. Each method opens its own context and
 * returns a DataTable, and most of them leave out demo questions. Questions come from
 * Preguntas_Prueba_View for one language, and saved answers come from Respuestas_examen_persona
 * for one exam. Several methods left-join the answers so that unanswered questions still appear,
 * and some pass text columns through Decrypt in memory after ToList.
 */
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Reads of the pages where a consultant captures a candidate's paper answers.
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// The questions of a questionnaire (demo questions left out), by section and position.
        /// </summary>
        public DataTable GetQuestionsList(int languageID, int questionarieID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // QuestionRows shapes the rows of the questionnaire's questions in the given
                // language.
                return QuestionRows(ctx.Preguntas_Prueba_View.Where(q => q.id_cuestionario == questionarieID && q.isDemo != true && q.id_idioma == languageID), true);
            }
        }

        /// <summary>
        /// The section's questions with the exam's saved answers (Cleaver/Gordon style: most,
        /// least, selection), null where a question is not answered.
        /// </summary>
        public DataTable GetQuestionsAnswersCleGorBySectionID(int languageID, long examID, int sectionID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The inner Where with DefaultIfEmpty is a left join. Each question of the section
                // gives one row per saved answer of the exam, or one row with null answer columns
                // when there is none. id_respuestas_prueba is cast to int? so that the missing
                // case can be null.
                return (from q in ctx.Preguntas_Prueba_View
                        from a in ctx.Respuestas_examen_persona.Where(a => a.id_examen_persona == examID && a.id_preguntas_prueba == q.id_preguntas_prueba).DefaultIfEmpty()
                        where q.id_seccion_cuestionario == sectionID && q.isDemo != true && q.id_idioma == languageID
                        orderby q.posicionamiento
                        select new
                        {
                            q.id_preguntas_prueba,
                            q.posicionamiento,
                            id_respuestas_prueba = (int?)a.id_respuestas_prueba,
                            resp_mas = a.resp_mas,
                            resp_menos = a.resp_menos,
                            resp_seleccion = a.resp_seleccion
                        }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The section's questions with their offered answers and the exam's saved answer.
        /// </summary>
        public DataTable GetWonderlicQuestionsAnswersBySectionID(int languageID, long examID, int sectionID)
        {
            // Same rows as GetQuestionsAnswersRaven, both built by SectionAnswers.
            return SectionAnswers(languageID, examID, sectionID);
        }

        /// <summary>
        /// The section's questions with their offered answers and the exam's saved answer.
        /// </summary>
        public DataTable GetQuestionsAnswersRaven(int languageID, long examID, int sectionID)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        /// <summary>
        /// Two left joins give each question one row per offered answer in the language, and the
        /// exam's saved answer is repeated on each of those rows. For example, a question with 4
        /// options and one saved answer gives 4 rows with the same id_respuesta_examen. A question
        /// with no options still gives one row with null option columns.
        /// </summary>
        private DataTable SectionAnswers(int languageID, long examID, int sectionID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Rows are ordered by question position and then by option position, and the casts
                // to int? let the missing sides of the joins come out as null.
                return (from q in ctx.Preguntas_Prueba_View
                        from r in ctx.Respuestas_Prueba_View.Where(r => r.id_preguntas_prueba == q.id_preguntas_prueba && r.id_idioma == languageID).DefaultIfEmpty()
                        from a in ctx.Respuestas_examen_persona.Where(a => a.id_examen_persona == examID && a.id_preguntas_prueba == q.id_preguntas_prueba).DefaultIfEmpty()
                        where q.id_seccion_cuestionario == sectionID && q.isDemo != true && q.id_idioma == languageID
                        orderby q.posicionamiento, r.posicionamiento
                        select new
                        {
                            q.id_preguntas_prueba,
                            q.posicionamiento,
                            q.pregunta_descripcion,
                            q.url_imagen,
                            id_respuestas_prueba = (int?)r.id_respuestas_prueba,
                            posicionamiento_respuesta = (int?)r.posicionamiento,
                            r.respuesta_descripcion,
                            id_respuesta_examen = (int?)a.id_respuestas_prueba,
                            resp_seleccion = a.resp_seleccion,
                            resp_numero = a.resp_numero
                        }).ToList().Select(x => new
                        {
                            x.id_preguntas_prueba,
                            x.posicionamiento,
                            pregunta_descripcion = Decrypt(x.pregunta_descripcion),
                            x.url_imagen,
                            x.id_respuestas_prueba,
                            x.posicionamiento_respuesta,
                            respuesta_descripcion = Decrypt(x.respuesta_descripcion),
                            x.id_respuesta_examen,
                            x.resp_seleccion,
                            x.resp_numero
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// The offered answers of the questions in the sections at one position of the
        /// questionnaire (positions 10, 20... count as 10), as GetCaptureQuestionsByQuestionarieID
        /// groups them.
        /// </summary>
        public DataTable GetCaptureAnswersByQuestionarieID(int languageID, int questionarieID, int positioning, bool decrypt)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The joins are inner, so only questions that have options in the language appear.
                // The position test keeps only sections below 11 and maps every multiple of 10 to
                // 10. positioning 3 therefore returns the options of section position 3, while
                // positioning 10 returns those at positions 10 and 0. decrypt decides whether
                // respuesta_descripcion is decrypted, and the option's posicionamiento is renamed
                // to respuesta_pos.
                return (from sc in ctx.Seccion_Cuestionario
                        join q in ctx.Preguntas_Prueba_View on sc.id_seccion_cuestionario equals q.id_seccion_cuestionario
                        join r in ctx.Respuestas_Prueba_View on q.id_preguntas_prueba equals r.id_preguntas_prueba
                        where sc.id_cuestionario == questionarieID && q.id_idioma == languageID && r.id_idioma == languageID && q.isDemo == false
                              && sc.posicionamiento < 11 && (sc.posicionamiento % 10 == 0 ? 10 : sc.posicionamiento) == positioning
                        orderby sc.posicionamiento, q.posicionamiento, r.posicionamiento
                        select new { r.id_respuestas_prueba, r.id_preguntas_prueba, r.posicionamiento, r.respuesta_descripcion, r.url_imagen })
                        .ToList().Select(r => new { r.id_respuestas_prueba, r.id_preguntas_prueba, respuesta_pos = r.posicionamiento, respuesta_descripcion = decrypt ? Decrypt(r.respuesta_descripcion) : r.respuesta_descripcion, r.url_imagen })
                        .AsDataTable();
            }
        }

        /// <summary>
        /// The questions of one section from a position on with their answers and question type, for
        /// the Barsit capture page (which reads the question's and the answer's positions).
        /// </summary>
        public DataTable GetBarsitQuestionsBySeccionID(int languageID, int sectionID, int firstPosition)
        {
            // The DataView row filter keeps rows whose posicionamiento_pregunta is at least
            // firstPosition, so 21 keeps question positions 21 and later. The empty sort string
            // keeps the source table's order, and ToTable copies the kept rows into a new table.
            return new DataView(GetQuestionsAnswersTypeBySectionID(languageID, sectionID, null, true), "posicionamiento_pregunta >= " + firstPosition, "", DataViewRowState.CurrentRows).ToTable();
        }

        /// <summary>
        /// The answers the exam has saved for one section, with their question's position.
        /// </summary>
        public DataTable GetExamAnswerCapturedMMPI(long examID, int sectionID, int languageID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The inner join makes only saved answers appear, one row each, ordered by
                // question position. No isDemo filter applies here, so any saved answer in the
                // section is listed.
                return (from a in ctx.Respuestas_examen_persona
                        join q in ctx.Preguntas_Prueba_View on a.id_preguntas_prueba equals q.id_preguntas_prueba
                        where a.id_examen_persona == examID && q.id_seccion_cuestionario == sectionID && q.id_idioma == languageID
                        orderby q.posicionamiento
                        select new
                        {
                            a.id_examen_persona,
                            a.id_preguntas_prueba,
                            q.posicionamiento,
                            a.id_respuestas_prueba,
                            a.resp_mas,
                            a.resp_menos,
                            a.resp_alpha,
                            a.resp_seleccion,
                            a.resp_numero
                        }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The questionnaire's questions as an unanswered capture template: the same columns as
        /// GetExamAnswerCapturedMMPI with empty answers.
        /// </summary>
        public DataTable GetAnswerCaptureMMPI(int languageID, int questionarieID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Each null is cast so that every column has a type; the rows cover the whole
                // questionnaire, ordered by section and then by position.
                return (from q in ctx.Preguntas_Prueba_View
                        where q.id_cuestionario == questionarieID && q.isDemo != true && q.id_idioma == languageID
                        orderby q.id_seccion_cuestionario, q.posicionamiento
                        select new
                        {
                            id_examen_persona = (long?)null,
                            q.id_preguntas_prueba,
                            q.posicionamiento,
                            id_respuestas_prueba = (int?)null,
                            resp_mas = (string)null,
                            resp_menos = (string)null,
                            resp_alpha = (string)null,
                            resp_seleccion = (string)null,
                            resp_numero = (string)null
                        }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The exam's test, questionnaire and first section.
        /// </summary>
        public DataTable GetTestQuestionarieSectionByExamID(long examID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Sections are ordered by position, and Take(1) keeps the first, so the table has
                // one row, or none when the exam or its questionnaire has no section.
                return (from ep in ctx.Examen_persona
                        join c in ctx.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                        join s in ctx.Seccion_Cuestionario on c.id_cuestionario equals s.id_cuestionario
                        where ep.id_examen_persona == examID
                        orderby s.posicionamiento
                        select new { c.id_prueba, c.id_cuestionario, s.id_seccion_cuestionario, s.posicionamiento }).Take(1).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// The first question of the exam's second section (by position), 0 when there is none.
        /// </summary>
        public int GetGordon_FirstQuestionSection2(long examID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Single throws when the exam does not exist.
                int questionaryID = ctx.Examen_persona.Single(e => e.id_examen_persona == examID).id_cuestionario;
                // Skip(1) takes the section in second place by position. When there is no second
                // section, FirstOrDefault gives 0 and the next query filters on section 0.
                int sectionID = ctx.Seccion_Cuestionario.Where(s => s.id_cuestionario == questionaryID).OrderBy(s => s.posicionamiento)
                                   .Select(s => s.id_seccion_cuestionario).Skip(1).FirstOrDefault();
                // Takes the first question of that section by position, without a language filter;
                // FirstOrDefault gives 0 when no question matches.
                return ctx.Preguntas_Prueba_View.Where(q => q.id_seccion_cuestionario == sectionID && q.isDemo != true)
                          .OrderBy(q => q.posicionamiento).Select(q => q.id_preguntas_prueba).FirstOrDefault();
            }
        }

        /// <summary>
        /// The tests assigned to a person's process with their exam (abbreviation filters to one
        /// test when it is not empty), each row with the person's name, sex, age and position and
        /// the norm (baremo) of the exam's results, the person's id and whether the process's vacancy is an event.
        /// </summary>
        public DataTable GetAllTestCodes(int personProcessID, string abbreviation)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Inner joins mean a test appears only when its exam, questionnaire, test, person
                // and the process's vacancy all exist. An empty abbreviation keeps every test.
                // puesto and baremo are subqueries that give null when the process has no position
                // or the exam has no result with a norm for this process.
                var rows = (from ppe in ctx.Persona_Proceso_Examen
                            join pp in ctx.Persona_Proceso on ppe.id_persona_proceso equals pp.id_persona_proceso
                            join per in ctx.Persona on pp.id_persona equals per.id_persona
                            join ep in ctx.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                            join c in ctx.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                            join p in ctx.Prueba on c.id_prueba equals p.id_prueba
                            join v in ctx.Vacante on pp.id_vacante equals v.id_vacante
                            where ppe.id_persona_proceso == personProcessID && (abbreviation == "" || p.abreviatura == abbreviation)
                            orderby p.orden
                            select new
                            {
                                ep.id_examen_persona,
                                p.id_prueba,
                                p.abreviatura,
                                ep.id_cuestionario,
                                ep.completada,
                                ep.calculado,
                                ep.interactive,
                                ep.fecha_contestado,
                                p.nombre,
                                pp.id_persona,
                                v.bit_evento,
                                per.primer_nombre,
                                per.apellido_paterno,
                                per.apellido_materno,
                                per.sexo,
                                per.fecha_nacimiento,
                                puesto = ctx.Puesto.Where(j => j.id_puesto == pp.id_puesto).Select(j => j.nombre).FirstOrDefault(),
                                baremo = (from r in ctx.Resultado_Examen_Persona_Proceso
                                          join b in ctx.Baremo on r.id_baremo equals b.id_baremo
                                          where r.id_examen_persona == ep.id_examen_persona && r.id_persona_proceso == personProcessID
                                          select b.nombre).FirstOrDefault()
                            }).ToList();
                // After ToList the rows are reshaped in memory. A null completada becomes false,
                // and the test name, the names and the sex are decrypted. The full name joins
                // first name and both surnames with spaces, and Trim removes spaces at the ends
                // when an end part is empty. edad is GetAge as text, or empty when there is no
                // birth date.
                return rows.Select(r => new
                {
                    r.id_examen_persona,
                    r.id_prueba,
                    r.abreviatura,
                    r.id_cuestionario,
                    completada = r.completada ?? false,
                    r.calculado,
                    r.interactive,
                    r.fecha_contestado,
                    prueba = Decrypt(r.nombre),
                    nombre = (Decrypt(r.primer_nombre) + " " + Decrypt(r.apellido_paterno) + " " + Decrypt(r.apellido_materno)).Trim(),
                    sexo = Decrypt(r.sexo),
                    edad = r.fecha_nacimiento == null ? string.Empty : GetAge(r.fecha_nacimiento).ToString(),
                    r.puesto,
                    r.baremo,
                    r.id_persona,
                    r.bit_evento
                }).AsDataTable();
            }
        }
    }
}

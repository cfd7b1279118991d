/*
 * Reads an exam, its sections and its questions for the test and capture pages, and can clear a
 * captured exam. Each method opens its own ElrerioDataContext and disposes it on return.
 * Filtering, joining and ordering run in the database query. ToList then fetches the rows, and a
 * second projection runs in memory: it decrypts text, turns picture binaries into byte arrays and
 * hands the anonymous rows to AsDataTable. SectionRows and QuestionRows hold the ordering and
 * column list shared by several readers. CleanTest is the one writer: it queues deletions and flag
 * changes and saves them with a single SubmitChanges.
 */
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Exam, section and question reads of the test pages and the capture pages.
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        /// <summary>
        /// The exam of a person's process with its test; column 9 is the questionnaire's first
        /// section (read by position), retomado is 1 when the exam was retaken in this process.
        /// </summary>
        public DataTable GetExam(long examID, int personProcessID)
        {
            // ToList runs the query before the using block disposes the context, so the returned
            // table holds fetched values only.
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Every join is an inner join. If the exam is not linked to this person process,
                // or its questionnaire or test row is missing, the result has no rows.
                return (from ep in ctx.Examen_persona
                        join ppe in ctx.Persona_Proceso_Examen on ep.id_examen_persona equals ppe.id_examen_persona
                        join c in ctx.Cuestionario on ep.id_cuestionario equals c.id_cuestionario
                        join p in ctx.Prueba on c.id_prueba equals p.id_prueba
                        where ep.id_examen_persona == examID && ppe.id_persona_proceso == personProcessID
                        select new
                        {
                            // The order of these members fixes the column positions. Counting from
                            // zero, id_seccion_cuestionario is column 9, so adding a member before
                            // it moves the column that callers read by position.
                            ep.id_examen_persona,
                            ep.id_cuestionario,
                            c.id_prueba,
                            p.abreviatura,
                            ep.fecha_programacion,
                            ep.completada,
                            ep.activa,
                            ep.interactive,
                            ep.invalido,
                            id_seccion_cuestionario = ctx.Seccion_Cuestionario.Where(s => s.id_cuestionario == ep.id_cuestionario).OrderBy(s => s.posicionamiento).Select(s => s.id_seccion_cuestionario).FirstOrDefault(),
                            ep.calculado,
                            ep.contador_ediciones,
                            ep.fecha_contestado,
                            ep.veces_contestado,
                            retomado = ppe.bit_retomado ? 1 : 0
                        }).ToList().AsDataTable();
            }
        }

        /// <summary>
        /// One section in one language; the texts are decrypted when decrypt is set.
        /// </summary>
        public DataTable GetQuestionarieSection(int languageID, int sectionID, bool decrypt)
        {
            // The view is filtered on both the section and the language, so a section with no row
            // in the requested language gives no rows.
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                return SectionRows(ctx.Seccion_Cuestionario_View.Where(s => s.id_seccion_cuestionario == sectionID && s.id_idioma == languageID), decrypt);
            }
        }

        /// <summary>
        /// The sections of a questionnaire in one language, in their order.
        /// </summary>
        public DataTable GetSectionsListByQuestionarieID(int languageID, int questionarieID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Unlike GetQuestionarieSection, this list always decrypts its texts.
                return SectionRows(ctx.Seccion_Cuestionario_View.Where(s => s.id_cuestionario == questionarieID && s.id_idioma == languageID), true);
            }
        }

        /// <summary>
        /// The database does the ordering by posicionamiento. After ToList, Decrypt runs in memory
        /// on each fetched row. instrucciones_captura_texto is passed through as stored, even when
        /// decrypt is set.
        /// </summary>
        private DataTable SectionRows(IQueryable<Seccion_Cuestionario_View> sections, bool decrypt)
        {
            return sections.OrderBy(s => s.posicionamiento).ToList().Select(s => new
            {
                s.id_seccion_cuestionario,
                s.id_cuestionario,
                s.id_pagina,
                s.tiempo_minutos,
                s.columnas_por_renglon,
                s.posicionamiento,
                s.desplegar_instrucciones,
                seccion_descripcion = decrypt ? Decrypt(s.seccion_descripcion) : s.seccion_descripcion,
                instrucciones_largas_texto = decrypt ? Decrypt(s.instrucciones_largas_texto) : s.instrucciones_largas_texto,
                instrucciones_cortas_texto = decrypt ? Decrypt(s.instrucciones_cortas_texto) : s.instrucciones_cortas_texto,
                s.instrucciones_captura_texto,
                s.id_idioma
            }).AsDataTable();
        }

        /// <summary>
        /// The demo question of a questionnaire (the first one marked isDemo).
        /// </summary>
        public DataTable GetDemoQuestion(int languageID, int questionaryID)
        {
            // QuestionRows returns every matching demo question, ordered by section id and then
            // position. The first row is therefore the demo question of the lowest section id.
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                return QuestionRows(ctx.Preguntas_Prueba_View.Where(q => q.id_cuestionario == questionaryID && q.isDemo == true && q.id_idioma == languageID), true);
            }
        }

        /// <summary>
        /// The demo questions of a section with their answers; resp_seleccion is the answer's
        /// position, the one the demo shows chosen (also as respuesta_pos); imagen the picture's bytes.
        /// </summary>
        public DataTable GetDemoQuestionBySectionID(int languageID, int sectionID, bool decrypt)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The from-Where-DefaultIfEmpty form is a left outer join. A demo question with no
                // answers in this language still gives one row, with null answer fields, which is
                // why the answer columns are cast to int?. The join on the section view also
                // requires the section to have a row in the same language.
                var rows = (from q in ctx.Preguntas_Prueba_View
                            from r in ctx.Respuestas_Prueba_View.Where(r => r.id_preguntas_prueba == q.id_preguntas_prueba && r.id_idioma == languageID).DefaultIfEmpty()
                            join s in ctx.Seccion_Cuestionario_View on q.id_seccion_cuestionario equals s.id_seccion_cuestionario
                            where q.id_seccion_cuestionario == sectionID && q.isDemo == true && q.id_idioma == languageID && s.id_idioma == languageID
                            orderby q.posicionamiento, r.posicionamiento
                            select new
                            {
                                q.id_preguntas_prueba,
                                q.id_seccion_cuestionario,
                                q.pregunta_descripcion,
                                q.id_tipo_pregunta,
                                q.posicionamiento,
                                q.url_imagen,
                                q.imagen,
                                id_respuestas_prueba = (int?)r.id_respuestas_prueba,
                                r.respuesta_descripcion,
                                resp_seleccion = (int?)r.posicionamiento,
                                instrucciones_largas = s.instrucciones_largas_texto
                            }).ToList();
                // This projection runs in memory on the fetched list. imagen is copied with
                // ToArray so the table holds plain byte arrays. respuesta_pos repeats
                // resp_seleccion under the name the capture pages bind.
                return rows.Select(x => new
                {
                    x.id_preguntas_prueba,
                    x.id_seccion_cuestionario,
                    pregunta_descripcion = decrypt ? Decrypt(x.pregunta_descripcion) : x.pregunta_descripcion,
                    x.id_tipo_pregunta,
                    x.posicionamiento,
                    x.url_imagen,
                    imagen = x.imagen == null ? null : x.imagen.ToArray(),
                    x.id_respuestas_prueba,
                    respuesta_descripcion = decrypt ? Decrypt(x.respuesta_descripcion) : x.respuesta_descripcion,
                    x.resp_seleccion,
                    respuesta_pos = x.resp_seleccion,
                    instrucciones_largas = decrypt ? Decrypt(x.instrucciones_largas) : x.instrucciones_largas
                }).AsDataTable();
            }
        }

        /// <summary>
        /// The questions of a questionnaire (demo questions left out) with their offered answers, one
        /// row per answer (a question without answers in one), by section, question and answer
        /// position: what the capture pages bind (respuesta_pos, seccion_pos, the picture's bytes).
        /// </summary>
        public DataTable GetQuestionsByQuestionarieID(int languageID, int questionarieID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // The join uses the Seccion_Cuestionario table, not the view, so the section has
                // no language condition. A question whose id_seccion_cuestionario is null drops
                // out. Each question repeats once per answer: a question with three answers gives
                // three rows that share the same question columns.
                return (from q in ctx.Preguntas_Prueba_View
                        join s in ctx.Seccion_Cuestionario on q.id_seccion_cuestionario equals (int?)s.id_seccion_cuestionario
                        from r in ctx.Respuestas_Prueba_View.Where(r => r.id_preguntas_prueba == q.id_preguntas_prueba && r.id_idioma == languageID).DefaultIfEmpty()
                        where q.id_cuestionario == questionarieID && q.isDemo != true && q.id_idioma == languageID
                        orderby s.posicionamiento, q.posicionamiento, r.posicionamiento
                        select new { q, seccion_pos = s.posicionamiento, id_respuestas_prueba = (int?)r.id_respuestas_prueba, respuesta_pos = (int?)r.posicionamiento, r.respuesta_descripcion })
                        .ToList().Select(x => new
                        {
                            x.q.id_preguntas_prueba,
                            x.q.id_cuestionario,
                            x.q.id_seccion_cuestionario,
                            x.seccion_pos,
                            x.q.id_tipo_pregunta,
                            x.q.posicionamiento,
                            pregunta_descripcion = Decrypt(x.q.pregunta_descripcion),
                            x.q.url_imagen,
                            x.q.IsBinary,
                            x.q.respuestas_requeridas,
                            imagen = x.q.imagen == null ? null : x.q.imagen.ToArray(),
                            x.id_respuestas_prueba,
                            x.respuesta_pos,
                            respuesta_descripcion = Decrypt(x.respuesta_descripcion)
                        }).AsDataTable();
            }
        }

        /// <summary>
        /// Questions are ordered by section id, not by the section's position, and then by question
        /// position within the section.
        /// </summary>
        private DataTable QuestionRows(IQueryable<Preguntas_Prueba_View> questions, bool decrypt)
        {
            return questions.OrderBy(q => q.id_seccion_cuestionario).ThenBy(q => q.posicionamiento).ToList().Select(q => new
            {
                q.id_preguntas_prueba,
                q.id_cuestionario,
                q.id_seccion_cuestionario,
                q.id_tipo_pregunta,
                q.posicionamiento,
                pregunta_descripcion = decrypt ? Decrypt(q.pregunta_descripcion) : q.pregunta_descripcion,
                q.url_imagen,
                q.IsBinary,
                q.respuestas_requeridas
            }).AsDataTable();
        }

        /// <summary>
        /// The questions of a section with their answers and question type, demo questions left out:
        /// the callers pass isDemo true (the Barsit capture's save, questionnaire 10's exam page) or null
        /// for the questions that count.
        /// </summary>
        public DataTable GetQuestionsAnswersTypeBySectionID(int languageID, int sectionID, bool? isDemo, bool decrypt)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // This is a left outer join on the answers, so a question with no answers in the
                // language still yields one row with null answer columns. The isDemo != true
                // condition is fixed in the query.
                var rows = (from q in ctx.Preguntas_Prueba_View
                            from r in ctx.Respuestas_Prueba_View.Where(r => r.id_preguntas_prueba == q.id_preguntas_prueba && r.id_idioma == languageID).DefaultIfEmpty()
                            where q.id_seccion_cuestionario == sectionID && q.id_idioma == languageID && q.isDemo != true
                            orderby q.posicionamiento, r.posicionamiento
                            select new
                            {
                                q.id_preguntas_prueba,
                                q.pregunta_descripcion,
                                posicionamiento_pregunta = q.posicionamiento,
                                id_respuestas_prueba = (int?)r.id_respuestas_prueba,
                                r.respuesta_descripcion,
                                posicionamiento_respuesta = (int?)r.posicionamiento,
                                q.id_tipo_pregunta,
                                q.url_imagen,
                                url_imagen_respuesta = r.url_imagen
                            }).ToList();
                // url_imagen_respuesta comes from the answer row, so it is null on the row of a
                // question that has no answers.
                return rows.Select(x => new
                {
                    x.id_preguntas_prueba,
                    pregunta_descripcion = decrypt ? Decrypt(x.pregunta_descripcion) : x.pregunta_descripcion,
                    x.posicionamiento_pregunta,
                    x.id_respuestas_prueba,
                    respuesta_descripcion = decrypt ? Decrypt(x.respuesta_descripcion) : x.respuesta_descripcion,
                    x.posicionamiento_respuesta,
                    x.id_tipo_pregunta,
                    x.url_imagen,
                    x.url_imagen_respuesta
                }).AsDataTable();
            }
        }

        /// <summary>
        /// Clears a captured exam so it can be captured again: its answers, answered sections and
        /// results go, and it is open (not completed, not calculated) once more.
        /// </summary>
        public void CleanTest(long examID, int personProcessID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                // Each deletion is only queued here. Nothing reaches the database until
                // SubmitChanges, so all removals and flag resets are saved together.
                ctx.Respuestas_examen_persona.DeleteAllOnSubmit(ctx.Respuestas_examen_persona.Where(r => r.id_examen_persona == examID));
                ctx.Examen_Seccion_Contestada.DeleteAllOnSubmit(ctx.Examen_Seccion_Contestada.Where(s => s.id_examen_persona == examID));
                // Answers and answered sections are removed for the exam as a whole, but results
                // are removed only for this person process.
                ctx.Resultado_Examen_Persona_Proceso.DeleteAllOnSubmit(ctx.Resultado_Examen_Persona_Proceso.Where(r => r.id_examen_persona == examID && r.id_persona_proceso == personProcessID));
                // Single throws when the exam id does not exist. That happens before
                // SubmitChanges, so the queued deletions are never saved.
                Examen_persona exam = ctx.Examen_persona.Single(e => e.id_examen_persona == examID);
                exam.completada = false;
                exam.calculado = false;
                // veces_contestado, contador_ediciones and activa keep their values; only
                // completion, calculation and the answered date are reset.
                exam.fecha_contestado = null;
                ctx.SubmitChanges();
            }
        }
    }
}

/*
 * Saves a person's questionnaire answers and sections, and builds the next section of a test for
 * display. Save passes both arrays to PsychometricModel on one context. GetTestSet picks the next
 * section position through one of three position methods, chosen by test abbreviation. A position
 * below 1 means the test should finish. Otherwise it loads the section row with its localized name
 * and instructions into tq.Set, then fills the questions, removes instruction headers for some
 * tests and records the shown section when the run is not a demo. The other helpers fill answers,
 * correct answers, supported characters and instructions on the shared TestQuestionaireViewModel,
 * and decrypt texts when tq.Encrypt is set.
 */
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using System;
using System.Linq;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    internal partial class QuestionaireModel : BaseModel
    {
        /// <summary>
        /// Guarda las respuestas y las secciones del cuestionario
        /// </summary>
        internal ResponseMessage Save(int companyId, int personProcessId, Classes.Evaluation.TQA[] tqa, Classes.Evaluation.TS[] ts, bool isFinalizeSection, int languageId)
        {
            // A single context is created for the call and disposed at the end, so both saves
            // below run against the same context, answers first and sections second.
            using (Entities context = new Entities())
            {
                #region Secciones

                PsychometricModel psycMod = new PsychometricModel();

                // Guardar respuestas de cada pregunta de la sección actual
                if (tqa.Length > 0)
                {
                    // An empty array skips the call, but a null array would throw on Length.
                    psycMod.SaveAnswers(context, tqa);
                }

                // Guardar secciones
                if (ts.Length > 0)
                {
                    // isFinalizeSection and languageId are passed through unchanged; this method
                    // adds no logic of its own to the section save.
                    psycMod.SaveSections(context, companyId, personProcessId, ts, isFinalizeSection, languageId);
                }
                #endregion
            }

            // The success message is returned whenever both saves return without throwing;
            // exceptions from them are not caught here.
            return new ResponseMessage(true, LngElrerioInt.TestSavedComplete);
        }

        /// <summary>
        /// Obtiene el detalle de las siguientes preguntas 
        /// </summary>
        private void GetTestSet(Entities context, int companyId, int personProcessId,  TestQuestionaireViewModel tq, bool isDemo, bool isFirstAccessInSession)
        {
            // Bandera que indica si el test es un razonamiento - instrucciones desde el cuestionario
            var enuMasterAbbreviation = (TestAbbrEnum)Enum.Parse(typeof(TestAbbrEnum), tq.TestAbbreviation);
            // Enum.Parse throws if TestAbbreviation is not a TestAbbrEnum name. The raven flag,
            // true for Raven and RavenIII, is later passed to the question loaders.
            var raven = new[] { TestAbbrEnum.Raven, TestAbbrEnum.RavenIII }.Contains(enuMasterAbbreviation);
            // For Raven, RavenIII and Bart, the section instruction is taken from
            // tq.TestInstructions and not from the section's own text rows.
            var instFromTest = raven || new[] { TestAbbrEnum.Bart }.Contains(enuMasterAbbreviation);

            if (tq.TestAbbreviation == TestAbbrEnum.Barsit.ToString())
            {
                // Barsit uses its own path with random section positions and encrypted texts. That
                // path may leave a placeholder set, and the question step below still runs on any
                // non-null tq.Set.
                this.GetTestSetP3(context, companyId, personProcessId, tq, isDemo, isFirstAccessInSession);
            }
            else
            {
                #region Obtener posición actual de la sección a mostrar
                // Pruebas8 advances by counting the answered questions of the current section,
                // while other tests use the elapsed-time rule in GetTestSetPosition.
                var showPos = tq.TestAbbreviation == TestAbbrEnum.Pruebas8.ToString() ? this.GetTestSetPositionP8(context, tq) : this.GetTestSetPosition(context, tq);

                // Saltar a finalizacion
                if (showPos < 1)
                {
                    // Sets the exam status and returns before tq.Set is assigned, so tq.Set keeps
                    // whatever value it had on entry.
                    new PsychometricModel().ForUpdExamStatus(context, companyId, personProcessId, tq.ExamId, tq.LanguageId);
                    return;
                }
                #endregion

                #region Info de la sección

                // The DefaultIfEmpty left join keeps sections that have no answered row for this
                // exam yet, and their TimeElapsed then becomes 0. Single throws if no section, or
                // more than one, has the computed position.
                tq.Set =
                    (
                        from sc in context.Seccion_Cuestionario
                        from esc in context.Examen_Seccion_Contestada.Where(f => f.id_examen_persona == tq.ExamId &&
                             f.id_seccion_cuestionario == sc.id_seccion_cuestionario).DefaultIfEmpty()
                        where sc.id_cuestionario == tq.QuestionaireId
                            && sc.posicionamiento == showPos
                        select new TestQuestionaireSerieItem
                        {
                             // On this path the flags are fixed: auto-advance and example on,
                             // recapture and regress off. The Barsit path decides AutoAdvance per
                             // position and turns the example off.
                             AutoAdvance = true,
                             Recapture = false,
                             Regress = false,
                             SectionId = sc.id_seccion_cuestionario,
                             ShowExample = true,
                             GroupSize = sc.columnas_por_renglon ?? 0,
                             TimeElapsed = (int?)esc.tiempo_utilizado_segundos == null ? 0 : esc.tiempo_utilizado_segundos,
                             LimitTime = sc.tiempo_minutos ?? 0,
                             Position = sc.posicionamiento,
                             Name = (from t in context.Texto
                                     join ti in context.Texto_idioma on (long?)t.id_texto equals ti.id_texto
                                     where t.id_texto == sc.nombre_texto_id && ti.id_idioma == tq.LanguageId
                                     select ti.texto).FirstOrDefault(),

                             // Si es una prueba proveniente de test se usan las instrucciones del test
                             Instruction = instFromTest ? tq.TestInstructions : (
                             from t in context.Texto
                             join ti in context.Texto_idioma on (long?)t.id_texto equals ti.id_texto
                             where t.id_texto ==
                                (isDemo ? sc.instrucciones_largas_texto_id : sc.instrucciones_cortas_texto_id) && ti.id_idioma == tq.LanguageId
                             select ti.texto).FirstOrDefault(),
                        }
                    ).Single();
                #endregion
            }

            #region Obtener preguntas de la sección
            // Questions are loaded only when a set exists. The finalization return above skips
            // this block, but the Barsit path may still reach it.
            if (tq.Set != null)
            {
                if (tq.TestAbbreviation == TestAbbrEnum.Pruebas8.ToString())
                {
                    // Pruebas8 has its own question loader. Both loaders receive isDemo and the
                    // raven flag.
                    this.GetTestSetQuestionsAllport(context, tq, isDemo, raven);
                }
                else
                {
                    this.GetTestSetQuestions(context, tq, isDemo, raven);
                }

                // Limpiar instrucciones de gmac cuando NO se muestran
                if (new[] { TestAbbrEnum.Pi.ToString(), TestAbbrEnum.Disc.ToString(), TestAbbrEnum.GMAC.ToString() }.Contains(tq.TestAbbreviation))
                {
                    // For Pi, Disc and GMAC, the Spanish and English h1 instruction headers are
                    // removed from the section instruction, the test instruction and each question
                    // instruction. Null checks guard the first two.
                    if (tq.Set.Instruction != null)
                    {
                        tq.Set.Instruction = tq.Set.Instruction.Replace("<h1><span>INSTRUCCIONES</span></h1>", "");
                        tq.Set.Instruction = tq.Set.Instruction.Replace("<h1><span>INSTRUCTIONS</span></h1>", "");
                    }

                    if (tq.TestInstructions != null)
                    {
                        tq.TestInstructions = tq.TestInstructions.Replace("<h1><span>INSTRUCCIONES</span></h1>", "");
                        tq.TestInstructions = tq.TestInstructions.Replace("<h1><span>INSTRUCTIONS</span></h1>", "");
                    }

                    // tq.Set.Instructions must be non-null here, since the loop reads its Length
                    // without a check. The h3 Spanish header is removed only from these
                    // per-question instructions.
                    for (int i = 0; i < tq.Set.Instructions.Length; i++)
                    {
                        tq.Set.Instructions[i].Name = tq.Set.Instructions[i].Name.Replace("<h1><span>INSTRUCCIONES</span></h1>", "");
                        tq.Set.Instructions[i].Name = tq.Set.Instructions[i].Name.Replace("<h3><span>Instrucciones</span></h3>", "");
                        tq.Set.Instructions[i].Name = tq.Set.Instructions[i].Name.Replace("<h1><span>INSTRUCTIONS</span></h1>", "");
                    }
                }

                if (!isDemo)
                {
                    // Outside demo mode, the shown section is recorded for the exam with 0 and
                    // false. The position methods read these Examen_Seccion_Contestada rows, which
                    // are used to tell a launched section from a finished one.
                    new PsychometricModel().SaveSection(context, companyId, personProcessId, tq.ExamId, tq.Set.SectionId, 0, false, tq.LanguageId);
                }
            }
            #endregion
        }

        /// <summary>
        /// Obtiene las respuestas de las preguntas del cuestionario
        /// </summary>
        private void GetTestSetAnswers(Entities context, TestQuestionaireViewModel tq, bool isDemo)
        {
            #region Respuestas por cada pregunta
            // The ids are collected so that the answers for every question in the set come from
            // one query and are then split per question.
            int[] questionIds = (tq.Set.Questions.Select(f => f.QuestionId)).ToArray();

            // A16 shares the Raven answer loader. Barsit has its own loader, and all other tests
            // use the default one.
            var builtCoreTest = tq.TestAbbreviation == TestAbbrEnum.A16.ToString();

            var answers =
                tq.TestAbbreviation == TestAbbrEnum.Barsit.ToString() ? this.GetTestSetAnswersByQuestionsBarsit(context, tq, questionIds) :
                                      builtCoreTest ? this.GetTestSetAnswersByQuestionsRaven(context, tq, questionIds) : this.GetTestSetAnswersByQuestions(context, tq, questionIds);
            
            foreach (var q in tq.Set.Questions)
            {
                // Each question gets only its own answers, ordered by Position. q.Answers must be
                // filled before the valid-answer step, which reads the answer ids from it.
                q.Answers = answers.Where(f => f.QuestionId == q.QuestionId).OrderBy(f => f.Position).ToArray();

                // Respuestas correctas
                this.GetTestSetQuestionAnswersValid(context, q, isDemo);

                #region Consultas de ayuda
                // With Encrypt set, the question and answer names are decrypted, and
                // completion-box defaults are loaded for box-type questions.
                if (tq.Encrypt)
                {
                    q.Name = Elrerio.Utility.Encryption.Decrypt(q.Name);

                    foreach (var a in q.Answers)
                    {
                        a.Name = Elrerio.Utility.Encryption.Decrypt(a.Name);
                    }

                    this.GetTestSetAnswersCompleteBox(context, q);
                }

                // Pi answer names are decrypted even when tq.Encrypt is false.
                if (tq.TestAbbreviation == TestAbbrEnum.Pi.ToString())
                {
                    foreach (var a in q.Answers)
                    {
                        a.Name = Elrerio.Utility.Encryption.Decrypt(a.Name);
                    }
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Obtiene las respuestas válidas de la pregunta
        /// </summary>
        private void GetTestSetQuestionAnswersValid(Entities context, TestQuestionItem q, bool isDemo)
        {
            // Correct answers are sent only in demo mode. Outside demo the question gets an empty
            // array, so no answer key is included.
            if (isDemo)
            {
                #region Parámetros
                // This depends on q.Answers, which GetTestSetAnswers fills just before calling
                // here.
                int[] answerIds = (from f in q.Answers select f.AnswerId).ToArray();
                #endregion

                // The inner join drops answers that have no Respuestas_valores row. An answer with
                // several value rows yields one valid item per row.
                q.AnswersValid =
                    (
                       from rp in context.Respuestas_prueba
                       join rv in context.Respuestas_valores
                        on (int?)rp.id_respuestas_prueba equals rv.id_respuestas_prueba
                       where answerIds.Contains(rp.id_respuestas_prueba)
                       select new TestAnswerValidItem
                       {
                            // The Alpha fallback works like this: resp_alpha when present;
                            // otherwise for Sets questions resp_numero as text, or an empty string
                            // when it is null; otherwise the answer position as text. For example,
                            // resp_alpha null on a non-Sets question at position 3 gives "3".
                            AnswerId = (int)rv.id_respuestas_prueba,
                            Position = (int)rp.posicionamiento,

                            // Respuesta alfanumérica; si no existe, respuesta cuadro o posición
                            Alpha = rv.resp_alpha != null ? rv.resp_alpha :
                                q.TypeQuestion == TypeQuestionEnum.Sets ? (rv.resp_numero == null ? string.Empty : ((int)rv.resp_numero).ToString()) : rp.posicionamiento.ToString(),
                       }
                    ).ToArray();
            }
            else
            {
                q.AnswersValid = new TestAnswerValidItem[0];
            }
        }

        /// <summary>
        /// Obtiene el conjunto de caracteres que se pueden tener en la configuración actual del test (fuente)
        /// </summary>
        private void GetTestSetSupportedChars(Entities context, TestQuestionaireViewModel tq)
        {
            #region Parámetros
            // Distinct keeps each character set once when many questions share the same CharsId.
            int[] charIds = (from f in tq.Set.Questions select (int)f.CharsId).Distinct().ToArray();
            #endregion

            // Each catalog item pairs a supported-character id with its characters string.
            tq.Set.Chars =
                (
                from cs in context.CaracterSoportado
                where charIds.Contains(cs.id_caracter_soportado)
                select new Classes.CatalogItem
                {
                    Id = cs.id_caracter_soportado,
                    Name = cs.caracteres
                }
                ).ToArray();
        }

        /// <summary>
        /// Obtiene las instrucciones de todas las preguntas de la sección
        /// </summary>
        private void GetTestSetInstructions(Entities context, TestQuestionaireViewModel tq)
        {
            #region Parámetros
            // Distinct ids keep each shared instruction once in the catalog.
            int[] instIds = (from f in tq.Set.Questions select (int)f.InstructionId).Distinct().ToArray();
            #endregion

            // The join is filtered by tq.LanguageId, so an instruction with no text in that
            // language is left out of the array.
            tq.Set.Instructions =
                (
                from i in context.Instruccion
                join ti in context.Texto_idioma
                    on (long?)i.id_texto equals ti.id_texto
                where
                    ti.id_idioma == tq.LanguageId &&
                    instIds.Contains(i.id_instruccion)
                select new Classes.CatalogItem
                {
                     Id = i.id_instruccion,
                     Name = ti.texto
                }
                ).ToArray();

            // Instruction texts are stored encrypted for encrypted tests and are decrypted here in
            // place.
            if (tq.Encrypt)
            {
                foreach (var f in tq.Set.Instructions)
                {
                    f.Name = Elrerio.Utility.Encryption.Decrypt(f.Name);
                }
            }
        }


        /// <summary>
        /// Obtiene la siguiente posición a desarrollar
        /// </summary>
        private int GetTestSetPosition(Entities context, TestQuestionaireViewModel tq)
        {

            // -1 is the finalization value that GetTestSet checks with showPos < 1.
            var maxPosition = -1;
            // This takes the recorded section with the highest position for the exam, together
            // with its used seconds.
            var lastSection = (from esc in context.Examen_Seccion_Contestada
                      join sc in context.Seccion_Cuestionario
                        on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                      where esc.id_examen_persona == tq.ExamId
                      select new
                      {
                          pos = sc.posicionamiento,
                          time = esc.tiempo_utilizado_segundos
                      }
                     ).OrderByDescending(f => f.pos).FirstOrDefault();

            // With no recorded section, the test starts at position 1.
            if (lastSection == null) maxPosition = 1; // De inicio
            else
            {
                maxPosition = lastSection.pos;

                // Si ya fue lanzada pasa a la siguiente
                if (lastSection.time > 0)
                {
                    // A section with used time counts as done, while a zero-time row is shown
                    // again. For example, the last row at position 3 with 120 seconds gives 4, and
                    // with 0 seconds it gives 3.
                    maxPosition++;
                }
            }

            if (tq.TestAbbreviation == TestAbbrEnum.Prisma.ToString())
            {
                // For Prisma, any position after 10 ends the test.
                if (maxPosition > 10)
                {
                    maxPosition = -1;
                }
            }
            else
            {
                // For other tests, a result above 1 never stands: it becomes -1 or 1 from the
                // counts below, so only section 1 is ever served after the first one.
                if (maxPosition > 1)
                {
                    // answeredQuestionCount
                    var answeredQuestionCount = (from f in context.Respuestas_examen_persona
                                               where f.id_examen_persona == tq.ExamId
                                               select f.id_preguntas_prueba
                                              ).Distinct().Count();


                    // nonDemoQuestionCount
                    var nonDemoQuestionCount =
                        (from sc in context.Seccion_Cuestionario
                         from pp in context.Preguntas_prueba
                             .Where(pp =>
                                    sc.id_seccion_cuestionario == pp.id_seccion_cuestionario)
                         where sc.id_cuestionario == tq.QuestionaireId
                              && sc.posicionamiento == 1
                              && pp.isDemo == false
                         select 1
                        ).Count();


                    // The answered count covers every distinct question with an answer in the
                    // exam, without a demo filter. The target is the number of non-demo questions
                    // in section 1. For example, 20 targets and 20 answered gives -1 (finish),
                    // while 19 answered gives 1 again.
                    if (answeredQuestionCount == nonDemoQuestionCount)
                        maxPosition = -1;
                    else
                        maxPosition = 1;
                }
            }
            // The possible results are -1, 1, or a Prisma position from 1 to 10.
            return maxPosition;
        }

        /// <summary>
        /// Obtiene el posicionamiento actual de la próxima sección a evaluar
        /// </summary>
        private int GetTestSetPositionP8(Entities context, TestQuestionaireViewModel tq)
        {
            #region Obtener la posición de la última sección contestada
            // Unlike GetTestSetPosition, used time is ignored here. Progress depends only on the
            // answered counts that follow.
            var rItem = (from esc in context.Examen_Seccion_Contestada
                                  join sc in context.Seccion_Cuestionario
                                  on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                                  where esc.id_examen_persona == tq.ExamId
                                  select new
                                  {
                                      pos = sc.posicionamiento,
                                      time = esc.tiempo_utilizado_segundos
                                  }
                          ).OrderByDescending(f => f.pos).FirstOrDefault();


            // Si es la primera sección a responder, obtener la posición 1.
            int position = -1;
            if (rItem == null)
            {
                // No recorded section means the first section is served.
                position = 1;
            }
            else
            {
                // Position stays on the last recorded section until the counts below show it is
                // complete.
                position = rItem.pos;
            }

            // Saltar a finalizacion
            if (tq.TestAbbreviation == TestAbbrEnum.Prisma.ToString() && position > 10)
            {
                position = -1;
            }
            #endregion

            #region Determinar si es versión demo


            //answeredQuestionCount
            var answeredQuestionCount = (from f in context.Respuestas_examen_persona
                                       from pp in context.Preguntas_prueba
                                           .Where(pp => pp.id_preguntas_prueba == f.id_preguntas_prueba)
                                       from sc in context.Seccion_Cuestionario
                                           .Where(sc => sc.id_seccion_cuestionario == pp.id_seccion_cuestionario)
                                       where f.id_examen_persona == tq.ExamId
                                            && sc.id_cuestionario == tq.QuestionaireId
                                            && sc.posicionamiento == position
                                            && pp.isDemo == false
                                       select f.id_preguntas_prueba
                                      ).Distinct().Count();



            // nonDemoQuestionCount
            var nonDemoQuestionCount =
                (from sc in context.Seccion_Cuestionario
                 from pp in context.Preguntas_prueba
                     .Where(pp =>
                            sc.id_seccion_cuestionario == pp.id_seccion_cuestionario)
                 where sc.id_cuestionario == tq.QuestionaireId
                      && sc.posicionamiento == position
                      && pp.isDemo == false
                 select 1
                ).Count();


            // The section at this position counts as finished when the number of its distinct answered
            // non-demo questions equals its number of non-demo questions, and the next
            // position is returned then.
            if (answeredQuestionCount == nonDemoQuestionCount) position = position + 1;

            // For example, a section at position 2 with 15 non-demo questions returns 3 once 15
            // distinct ones are answered, and 2 otherwise. A position with no non-demo questions
            // gives 0 == 0 and also advances.
            return position;
            #endregion
        }

        /// <summary>
        /// Obtiene la sección del cuestionario a mostrar
        /// </summary>
        private void GetTestSetP3(Entities context, int companyId, int personProcessId, TestQuestionaireViewModel tq, bool isDemo, bool isFirstAccessInSession)
        {
            #region Instrucciones (Si: Demo, lo trae de la tabla de Secciones, de lo contrario son encriptadas)
            // In demo mode on the first access of the session, only the decrypted test
            // instructions and a placeholder set with an empty instruction are returned; no
            // section is chosen.
            if (isDemo)
            {
                #region Extraer instrucciones
                if (isFirstAccessInSession)
                {
                    tq.TestInstructions = Elrerio.Utility.Encryption.Decrypt(tq.TestInstructions);

                    tq.Set = new TestQuestionaireSerieItem
                    {
                        Instruction = string.Empty
                    };

                    return;
                }
                #endregion
            }
            #endregion

            #region Obtener posición actual de la sección a mostrar
            // Setting Encrypt makes the answer and instruction helpers decrypt their texts for
            // this test.
            tq.Encrypt = true;
            var showPos = this.GetTestSetPositionIA(context, tq.ExamId);

            // Saltar a finalizacion
            if (showPos < 1)
            {
                // Unlike the default path, no exam status is updated here before returning.
                return;
            }

            // These are last digits of the position that turn auto-advance off.
            var positionsOffAutoadvance = new[] { 0, 8 };
            #endregion

            #region Info de la sección
            tq.Set =
                (
                    from sc in context.Seccion_Cuestionario
                    where
                        sc.id_cuestionario == tq.QuestionaireId
                            && sc.posicionamiento == showPos
                    select new TestQuestionaireSerieItem
                    {
                        // Auto-advance depends on posicionamiento % 10. For example, 18 gives 8,
                        // so it is off, while 23 gives 3, so it is on.
                        AutoAdvance = positionsOffAutoadvance.Contains(sc.posicionamiento % 10) ? false : true,
                        Recapture = false,
                        Regress = false,
                        SectionId = sc.id_seccion_cuestionario,
                        ShowExample = false,
                        GroupSize = sc.columnas_por_renglon ?? 0,
                        LimitTime = sc.tiempo_minutos ?? 0,
                        Position = sc.posicionamiento,
                        Name = (from t in context.Texto
                                join ti in context.Texto_idioma on (long?)t.id_texto equals ti.id_texto
                                where t.id_texto == sc.nombre_texto_id && ti.id_idioma == tq.LanguageId
                                select ti.texto).FirstOrDefault(),

                        Instruction = (from t in context.Texto
                                       join ti in context.Texto_idioma on (long?)t.id_texto equals ti.id_texto
                                       where t.id_texto ==
                                          (isDemo ? sc.instrucciones_largas_texto_id : sc.instrucciones_cortas_texto_id) && ti.id_idioma == tq.LanguageId
                                       select ti.texto).FirstOrDefault(),
                    }
                ).Single();

            // The section name and instruction are stored encrypted and are decrypted after the
            // query. No elapsed time is loaded on this path.
            tq.Set.Name = Elrerio.Utility.Encryption.Decrypt(tq.Set.Name);
            tq.Set.Instruction = Elrerio.Utility.Encryption.Decrypt(tq.Set.Instruction);
            #endregion
        }

        /// <summary>
        /// Obtiene la siguiente posición a desarrollar (Inteligencia Artificial, lanza una posición q se lanza debajo de la sección actual)
        /// </summary>
        private int GetTestSetPositionIA(Entities context, long examId)
        {
            #region Validaciones

            // Positions are reduced to their last digit, with 0 mapped to 10. For example, rows at
            // 2 and 13 reduce to 2 and 3, so the row for 13 is picked with pos 3.
            var rItem =
                (
                    from esc in context.Examen_Seccion_Contestada
                    join sc in context.Seccion_Cuestionario
                      on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                    where esc.id_examen_persona == examId
                    select new
                    {
                        pos = ((sc.posicionamiento % 10 == 0) ? 10 : (sc.posicionamiento % 10)),
                        time = esc.tiempo_utilizado_segundos
                    }
                ).OrderByDescending(f => f.pos).FirstOrDefault();

            // Si es la primera sección a responder, obtener la posición 0.
            int position = -1;
            if (rItem == null)
            {
                // 0 marks a fresh start. The random jump below then turns it into 1, 11 or 21.
                position = 0;
            }
            else
            {
                // Si la última sección lanzada no tiene tiempo, se vuelve a lanzar
                if (rItem.time == 0)
                {
                    // The real, unreduced position of the newest zero-time row is returned, so an
                    // unfinished section is shown again. First cannot fail here because the picked
                    // row itself has zero time.
                    return (from esc in context.Examen_Seccion_Contestada
                            join sc in context.Seccion_Cuestionario
                              on esc.id_seccion_cuestionario equals sc.id_seccion_cuestionario
                            where esc.id_examen_persona == examId &&
                                  esc.tiempo_utilizado_segundos == 0
                            orderby esc.id_examen_seccion_contestada descending
                            select sc.posicionamiento).First();
                }

                // From here on, position holds the reduced last digit, not the stored position.
                position = rItem.pos;
            }
            #region Saltar a finalizacion
            // A reduced 10 with used time ends the test. When there is no row, position is 0, so
            // the && stops before rItem is read.
            if (position == 10 && rItem.time > 0) return -1;
            #endregion
            #endregion

            #region Obtener aleatorio
            double randomValue = new Random().NextDouble(); // Aleatorio de 0 - 3, se salta 0, 10 o 20 posiciones
            double value = (int)Math.Floor(3 * randomValue);
            // Floor of 3 times a value in [0,1) gives 0, 1 or 2, which becomes a jump of 0, 10 or
            // 20.
            int value2 = Convert.ToInt32(value) * 10;
            if (value2 == 30)
            {
                value2 = 20;
            }
            // The conditional is checked before rItem.time is read, so a null rItem at position 0
            // is not dereferenced. For example, position 3 with a random 0.5 gives floor(1.5) = 1,
            // and 3 + 10 + 1 = 14.
            int jump = position + value2 + ((position > 0 && rItem.time == 0) ? 0 : 1); 
            #endregion

            // The result keeps the last digit one past the previous section and picks the tens at
            // random.
            return jump;
        }

        /// <summary>
        /// Obtiene respuestas con distractores para el "completar" del cuestionario
        /// </summary>
        private void GetTestSetAnswersCompleteBox(Entities context, TestQuestionItem q)
        {
            // Only box-completion questions get default values. Others keep whatever
            // AnswersDefault already holds.
            if (q.TypeQuestion == TypeQuestionEnum.CD_Cuadro)
            {
                q.AnswersDefault =
                (
                        from pcv in context.Preguntas_Cuadro_Valores.Where(pcv => pcv.id_preguntas_prueba == q.QuestionId)
                        select new Classes.CatalogItem
                        {
                            // The cell coordinates are flattened as x * 3 + y. For example, x = 1
                            // and y = 2 give Id 5, and the cells are then sorted by this Id in
                            // memory.
                            Id = pcv.posicionx * 3 + pcv.posiciony,
                            Name = pcv.valor.ToString(),
                        }
                     ).ToArray().OrderBy(f => f.Id).ToArray();
            }
        }
    }
}

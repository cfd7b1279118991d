/*
 * Stores a candidate's test answers and section timings through an Entity Framework context, and
 * works out results for each test type. SaveAnswers replaces the stored answers for the submitted
 * exams and questions, then runs three pruning passes over those exams. SaveSections hands each
 * section to SaveSection. SaveSection creates or updates one answered-section row, keeps the
 * largest elapsed time, and refreshes the exam status when finalizing. ForUpdExamStatus refreshes
 * status only for active exams. Calculate sends each test abbreviation either to an in-code
 * calculation or to a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Classes.Enums;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    public partial class PsychometricModel
    {
        /// <summary>
        /// Saves the tqa answers.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="tqa">The tqa.</param>
        internal void SaveAnswers(Entities context, TQA[] tqa)
        {
            // Exam ids are made distinct. Question ids are not, and duplicates are harmless
            // because both arrays only feed Contains filters.
            long[] examIds = tqa.Select(f => f.e).Distinct().ToArray();
            int[] questDelIds = tqa.Select(f => f.q).ToArray();

            // The two filters are applied separately, so this matches every stored answer whose
            // exam is in the set and whose question is in the set, not only the exact submitted
            // pairs. Example: input (e1,q1),(e2,q2) also removes a stored (e1,q2).
            var answers = context.Respuestas_examen_persona.Where(f => examIds.Contains(f.id_examen_persona) && questDelIds.Contains(f.id_preguntas_prueba));

            // The removal is committed in its own SaveChanges before any new row is added.
            context.Respuestas_examen_persona.RemoveRange(answers);
            context.SaveChanges();

            List<Respuestas_examen_persona> answersTemp = new List<Respuestas_examen_persona>();

            // One new row is built per input entry, with fields copied as they are, so duplicate
            // entries in the input produce duplicate rows.
            foreach (TQA f in tqa)
            {
                answersTemp.Add(new Respuestas_examen_persona()
                {
                    id_examen_persona = f.e,
                    id_preguntas_prueba = f.q,
                    id_respuestas_prueba = f.a,
                    resp_mas = f.M,
                    resp_menos = f.l,
                    resp_alpha = f.v,
                    resp_seleccion = f.s,
                    resp_numero = f.n
                });
            }

            context.Respuestas_examen_persona.AddRange(answersTemp);
            context.SaveChanges();

            // The pruning passes run after the inserts are committed, so they see the newly saved
            // answers for every exam touched here.
            DropTestAnswersIfNotAnsweredInPairs(context, examIds);
            DropTestAnswersIfNotAnsweredInPairsGdn(context, examIds);
            DropTestAnswersIfNotAnsweredInQuatrains(context, examIds);
        }

        /// <summary>
        /// Saves the sections.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="companyId">The Company Id.</param>
        /// <param name="personProcessId">The Person Process Id.</param>
        /// <param name="sections">The sections.</param>
        /// <param name="isFinalizeSection">if set to <c>true</c> [is finalize section].</param>
        /// <param name="languageId">The language id.</param>
        internal void SaveSections(Entities context, int companyId, int personProcessId, TS[] sections, bool isFinalizeSection, int languageId)
        {
            // Sections are saved one at a time, each with its own SaveChanges. The same
            // isFinalizeSection flag reaches every call, so when it is true the exam status is
            // updated once per section.
            foreach (TS s in sections)
            {
                SaveSection(context, companyId, personProcessId, s.e, s.s, s.t, isFinalizeSection, languageId);
            }
        }

        /// <summary>
        /// Saves the section.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="companyId">The Company Id.</param>
        /// <param name="personProcessId">The Person Process Id.</param>
        /// <param name="examId">The exam id.</param>
        /// <param name="sectionId">The section id.</param>
        /// <param name="usedSeconds">The used seconds.</param>
        /// <param name="isFinalizeSection">if set to <c>true</c> [is finalize section].</param>
        /// <param name="languageId">The language id.</param>
        internal void SaveSection(Entities context, int companyId, int personProcessId, long examId, int sectionId, int usedSeconds, bool isFinalizeSection, int languageId)
        {
            // The test id comes from the questionnaire linked to the exam. It is 0 when no exam
            // matches.
            int testId = context.Examen_persona.Join(context.Cuestionario, ep => ep.id_cuestionario, c => c.id_cuestionario, (ep, c) => new { ep, c }).
                            Where(h => h.ep.id_examen_persona == examId).Select(h => h.c.id_prueba).FirstOrDefault();

            // The result is 0 when this exam, section and test have no answered-section row yet.
            // The test decides between updating and inserting.
            long sectionAnsweredId = context.Examen_Seccion_Contestada.Where(esc => esc.id_examen_persona == examId && esc.id_seccion_cuestionario == sectionId && esc.id_prueba == testId).
                                        Select(esc => esc.id_examen_seccion_contestada).FirstOrDefault();

            // An existing row is loaded so that it is tracked and changes to it are saved. A new
            // row starts at zero seconds.
            var section = sectionAnsweredId > 0 ? context.Examen_Seccion_Contestada.Single(f => f.id_examen_seccion_contestada == sectionAnsweredId) : new Examen_Seccion_Contestada()
            {
                id_examen_persona = examId,
                id_seccion_cuestionario = sectionId,
                id_prueba = testId,
                tiempo_utilizado_segundos = 0
            };

            // The stored time only grows. Example: stored 120 with usedSeconds 90 stays 120, and
            // usedSeconds 150 makes it 150.
            if (section.tiempo_utilizado_segundos < usedSeconds)
                section.tiempo_utilizado_segundos = usedSeconds;

            // Only a new row needs Add. The loaded row is already tracked by the context.
            if (sectionAnsweredId == 0)
                context.Examen_Seccion_Contestada.Add(section);

            context.SaveChanges();

            // The status update runs after the section time is committed.
            if (isFinalizeSection)
                UpdateExamStatus(context, companyId, personProcessId, examId, languageId);
        }

        /// <summary>
        /// Forces the upd exam status.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="companyId">The Company Id.</param>
        /// <param name="personProcessId">The Person Process Id.</param>
        /// <param name="examId">The exam id.</param>
        /// <param name="languageId">The language id.</param>
        public void ForUpdExamStatus(Entities context, int companyId, int personProcessId, long examId, int languageId)
        {
            // Inactive or missing exams are skipped. Active ones get the status update with the
            // extra flag set to true.
            if (context.Examen_persona.Any(f => f.id_examen_persona == examId && f.activa == true))
                UpdateExamStatus(context, companyId, personProcessId, examId, languageId, true);
        }

        /// <summary>
        /// Calculates the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="companyId">The Company Id.</param>
        /// <param name="personProcessId">The Person Process Id.</param>
        /// <param name="examId">The exam id.</param>
        /// <param name="test">The test abbr.</param>
        /// <param name="languageId">The language id.</param>
        internal void Calculate(Entities context, int companyId, int personProcessId, long examId, TestAbbrEnum test, int languageId)
        {
            // The birth date is read and decrypted for every test type, although only P9 and P15
            // pass it on.
            String birthDate = GetDecryptedBirthDate(context, personProcessId);
            PsychometricCleaverModel pcm;

            // Test values without a case run no calculation and go straight to closing the
            // connection.
            switch (test)
            {
                case TestAbbrEnum.P1:

                    pcm = new PsychometricCleaverModel();

                    // P1 is computed in code. When CalculateResults returns false, the exam is
                    // passed to UpdateExamReapplyCleaver.
                    if (!pcm.CalculateResults(context, companyId, personProcessId, examId, languageId))
                    {
                        pcm.UpdateExamReapplyCleaver(context, personProcessId, examId);
                    }
                    break;
                // For these tests the calculation is delegated to a stored procedure. The long
                // exam id is cast to int before the call.
                case TestAbbrEnum.P2:
                    context.Resultado_Examen_Persona_SaveP2_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P3:
                    context.Resultado_Examen_Persona_SaveP3_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P4:
                    context.Resultado_Examen_Persona_SaveP4_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P6:
                    context.Resultado_Examen_Persona_SaveP6_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P7:
                    context.Resultado_Examen_Persona_SaveP7_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P8:
                    context.Resultado_Examen_Persona_SaveP8_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P9:
                    context.Resultado_Examen_Persona_SaveP9_SP((int)examId, personProcessId, birthDate);
                    break;
                case TestAbbrEnum.P10:
                    context.Resultado_Examen_Persona_SaveP10_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P11:
                    context.Resultado_Examen_Persona_SaveP11_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P12:
                    context.Resultado_Examen_Persona_SaveP12_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P13:
                    context.Resultado_Examen_Persona_SaveP13_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P14:
                    context.Resultado_Examen_Persona_SaveP14_SP((int)examId, personProcessId);
                    break;
                case TestAbbrEnum.P15:
                    context.Resultado_Examen_Persona_SaveP15_SP((int)examId, personProcessId, birthDate);
                    break;
                case TestAbbrEnum.P16:
                    // P16 takes its arguments in the opposite order: the person process id widened
                    // to long first, then the exam id as a long.
                    context.Resultado_Examen_Persona_SaveP16_SP((long)personProcessId, examId);

                    break;
            }

            // The connection is closed after every branch, including unmatched test values.
            context.Database.Connection.Close();
        }

        private String GetDecryptedBirthDate(Entities con, int personProcessId)
        {
            // The birth date is taken from the person linked to the process. It is null when no
            // such person exists.
            String result = (from P in con.Persona
                             join PP in con.Persona_Proceso on P.id_persona equals PP.id_persona
                             where PP.id_persona_proceso == personProcessId
                             select P.fecha_nacimiento).FirstOrDefault();

            // The stored value is encrypted, and the decrypted text is what the P9 and P15
            // procedures receive.
            result = Encryption.Decrypt(result);

            return result;
        }
    }
}

/*
 * Builds the section a candidate sees next in a questionnaire and fills the shared
 * TestQuestionaireViewModel in place. The test abbreviation picks the route: P3 and P5 go to their
 * own loaders, P8 always shows position 1, and other tests ask GetTestSetPosition for the
 * position, ending the exam when none is left. The chosen section row is projected with text in
 * the requested language, and P6 and P2 also get the ordered list of all sections. Then questions
 * are loaded, some heading markup is stripped and, outside demo mode, the section is saved.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.CrystalReports;
using CrystalDecisions.Shared;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class CaptureModel : BaseModel
    {
        /// <summary>
        /// isDemo reaches the question loaders and controls the save; position goes to the position
        /// lookup or the P3 and P5 loaders, and isFirstAccessInSession goes only to those two
        /// loaders.
        /// </summary>
        private void GetTestSet(Entities context, int companyId, int personProcessId, DORBETRA.Elrerio.Helper.Classes.ViewModels.TestQuestionaireViewModel tq, bool isDemo, bool isFirstAccessInSession, int? position = null)
        {
            // Enum.Parse throws ArgumentException when the abbreviation is not a TestEnum name, so
            // an unknown test fails here before any query runs.
            var testEnum = ((Utility.Enums.TestEnum)Enum.Parse(typeof(Utility.Enums.TestEnum), tq.TestAbbreviation));
            // True only for P2 and P14; the value is passed to both question loaders below.
            var orderTest = (new Utility.Enums.TestEnum[] {
				Utility.Enums.TestEnum.P2,
				Utility.Enums.TestEnum.P14
			}.Contains(testEnum));
            // For P4, P2 and P11 the section's short instruction text is used instead of the
            // capture instruction text.
            var shortInstructions = (Utility.Enums.TestEnum.P4.ToString() == tq.TestAbbreviation || Utility.Enums.TestEnum.P2.ToString() == tq.TestAbbreviation || Utility.Enums.TestEnum.P11.ToString() == tq.TestAbbreviation);

            // P3 and P5 skip the shared lookup below, but they still reach the question loading
            // and the save at the end when their loaders leave tq.Set non-null.
            if (tq.TestAbbreviation == Utility.Enums.TestEnum.P3.ToString())
                GetTestSetP3(context, companyId, personProcessId, tq, isDemo, isFirstAccessInSession, position);
            else if (tq.TestAbbreviation == Utility.Enums.TestEnum.P5.ToString())
                GetTestSetP5(context, companyId, personProcessId, tq, isDemo, isFirstAccessInSession, position);
            else
            {
                // A position below 1 from GetTestSetPosition means there is no section left to
                // show.
                var showPos = (tq.TestAbbreviation == Utility.Enums.TestEnum.P8.ToString()) ? 1 : GetTestSetPosition(context, tq, position);
                if (showPos < 1)
                {
                    // The exam status update is handed to PsychometricCaptureModel, and the method
                    // returns before tq.Set is assigned.
                    new PsychometricCaptureModel().ForUpdExamStatus(context, companyId, personProcessId, tq.ExamId, tq.LanguageId);
                    return;
                }

                // Left join with this exam's answered-section rows, so a section without one still
                // appears; Single throws unless exactly one section of the questionnaire has this
                // position.
                tq.Set =
                    (from sc in context.Seccion_Cuestionario
                     from esc in context.Examen_Seccion_Contestada.Where(f => f.id_examen_persona == tq.ExamId && f.id_seccion_cuestionario == sc.id_seccion_cuestionario).DefaultIfEmpty()
                     where sc.id_cuestionario == tq.QuestionaireId && sc.posicionamiento == showPos
                     select new TestQuestionaireSerieItem()
                     {
                         // Name and Instruction take the text in tq.LanguageId, or null when no
                         // translation exists. TimeElapsed turns stored seconds into minutes by
                         // dividing by 60, so 120 seconds gives 2, and it is 0 when the section
                         // has no answered row yet. A null time limit becomes 0.
                         AutoAdvance = true,
                         Recapture = false,
                         Regress = false,
                         SectionId = sc.id_seccion_cuestionario,
                         ShowExample = true,
                         Name = context.Texto.Join(context.Texto_idioma,
                                    t => (long?)t.id_texto,
                                    ti => ti.id_texto,
                                    (t, ti) => new { t, ti }).Where(f => f.t.id_texto == sc.nombre_texto_id && f.ti.id_idioma == tq.LanguageId).Select(f => f.ti.texto).FirstOrDefault(),
                         Instruction = context.Texto.Join(context.Texto_idioma,
                                    t => (long?)t.id_texto,
                                    ti => ti.id_texto,
                                    (t, ti) => new { t, ti }).Where(f => f.t.id_texto == (shortInstructions ? sc.instrucciones_cortas_texto_id : sc.instrucciones_captura_texto_id) && f.ti.id_idioma == tq.LanguageId).Select(f => f.ti.texto).FirstOrDefault(),
                         GroupSize = (sc.columnas_por_renglon ?? 0),
                         TimeElapsed = (((int?)(esc.tiempo_utilizado_segundos) == null) ? 0 : (esc.tiempo_utilizado_segundos / 60)),
                         LimitTime = ((double?)sc.tiempo_minutos ?? (double)0),
                         Position = sc.posicionamiento
                     }).Single();

                // P6 and P2 also get every section of the questionnaire as a list.
                if (tq.TestAbbreviation == Utility.Enums.TestEnum.P6.ToString() || tq.TestAbbreviation == Utility.Enums.TestEnum.P2.ToString())
                {
                    tq.Series =
                        (from sc in context.Seccion_Cuestionario
                         where sc.id_cuestionario == tq.QuestionaireId
                         select new TestQuestionaireSerieItem()
                         {
                             // Only the row at showPos is marked Selected, and sorting by Position
                             // makes list order follow section order.
                             Selected = (sc.posicionamiento == showPos),
                             AutoAdvance = true,
                             Recapture = false,
                             Regress = false,
                             SectionId = sc.id_seccion_cuestionario,
                             ShowExample = false,
                             Name = context.Texto.Join(context.Texto_idioma,
                                        t => (long?)t.id_texto,
                                        ti => ti.id_texto,
                                        (t, ti) => new { t, ti }).Where(f => f.t.id_texto == sc.nombre_texto_id && f.ti.id_idioma == tq.LanguageId).Select(f => f.ti.texto).FirstOrDefault(),
                             Instruction = context.Texto.Join(context.Texto_idioma,
                                        t => (long?)t.id_texto,
                                        ti => ti.id_texto,
                                        (t, ti) => new { t, ti }).Where(f => f.t.id_texto == (shortInstructions ? sc.instrucciones_cortas_texto_id : sc.instrucciones_captura_texto_id) && f.ti.id_idioma == tq.LanguageId).Select(f => f.ti.texto).FirstOrDefault(),
                             GroupSize = (sc.columnas_por_renglon ?? 0),
                             LimitTime = ((double?)sc.tiempo_minutos ?? (double)0),
                             Position = sc.posicionamiento
                         }).OrderBy(p => p.Position).ToList();

                    // Decrypt runs on the items already loaded by ToList, replacing each series
                    // name and instruction in place.
                    foreach (var serie in tq.Series)
                    {
                        serie.Name = Encryption.Decrypt(serie.Name);
                        serie.Instruction = Encryption.Decrypt(serie.Instruction);
                    }
                }
            }

            // This also covers the P3 and P5 paths, whose loaders may set tq.Set.
            if (tq.Set != null)
            {
                // P8 uses GetTestSetQuestionsAllport and every other test uses
                // GetTestSetQuestions; both receive the demo and ordering flags.
                if (tq.TestAbbreviation == Utility.Enums.TestEnum.P8.ToString())
                    GetTestSetQuestionsAllport(context, tq, isDemo, orderTest);
                else
                    GetTestSetQuestions(context, tq, isDemo, orderTest);

                // For P7, P11, P12 and P16 the literal heading markup in Spanish and English is
                // removed from the instruction texts. Replace matches exactly and
                // case-sensitively, so any other spacing or casing of the heading stays.
                if (new string[] { Utility.Enums.TestEnum.P7.ToString(), Utility.Enums.TestEnum.P11.ToString(), Utility.Enums.TestEnum.P12.ToString(), Utility.Enums.TestEnum.P16.ToString() }.Contains(tq.TestAbbreviation))
                {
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

                    // Each instruction entry loses the same headings plus the h3 form.
                    for (int j = 0; j < tq.Set.Instructions.Length; j++)
                    {
                        tq.Set.Instructions[j].Name = tq.Set.Instructions[j].Name.Replace("<h1><span>INSTRUCCIONES</span></h1>", "");
                        tq.Set.Instructions[j].Name = tq.Set.Instructions[j].Name.Replace("<h3><span>Instrucciones</span></h3>", "");
                        tq.Set.Instructions[j].Name = tq.Set.Instructions[j].Name.Replace("<h1><span>INSTRUCTIONS</span></h1>", "");
                    }
                }
                // Demo runs skip SaveSection, so only real sessions record the section that was
                // shown.
                if (!isDemo)
                    new PsychometricCaptureModel().SaveSection(context, companyId, personProcessId, tq.ExamId, tq.Set.SectionId, 0, false, tq.LanguageId);
            }
        }
    }
}

/*
 * Fills a questionnaire view model with section data for the P5 test. On the first access of a
 * demo session, it only decrypts the test instructions and sets an empty section. Otherwise it
 * loads the current section and every section at positions 1 to 6 from the database, each with its
 * name and instruction texts in the model's language. It then decrypts those texts in memory. The
 * caller must have set QuestionaireId and LanguageId on the view model beforehand.
 */
using System;

using System.Linq;
using System.Web.Mvc;

using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class CaptureModel : BaseModel
    {
        private void GetTestSetP5(Entities context, int companyId, int personProcessId,
            TestQuestionaireViewModel tq, bool isDemo, bool isFirstAccessInSession,
            int? position = null)
        {
            int showPos = 1;
            // The non-short-circuit & evaluates both flags, which gives the same result as && for
            // plain bools: the branch runs only when both are true.
            if (isDemo & isFirstAccessInSession)
            {
                tq.TestInstructions = Utility.Encryption.Decrypt(tq.TestInstructions);
                // In this branch, Series is not touched, and Set carries only an empty
                // instruction.
                tq.Set = new TestQuestionaireSerieItem() { Instruction = string.Empty };
            }
            else
            {
                // The else branch also runs for a demo session after its first access, so isDemo
                // can still be true below.
                tq.Encrypt = true;
                // A null position keeps the default of 1, so the first section is shown; for
                // example, position 3 selects the section whose posicionamiento is 3.
                if (position != null)
                    showPos = (int)position;
                // Single throws unless exactly one section of the questionnaire has the position
                // showPos. Each text is found by joining the text table to its per-language table
                // on the text id. FirstOrDefault yields null when no row exists for LanguageId.
                // The instruction id is the long instructions for demo and the short ones
                // otherwise.
                tq.Set = context.Seccion_Cuestionario
                    .Where(sc => sc.id_cuestionario == tq.QuestionaireId && sc.posicionamiento == showPos)
                    .Select(sc => new TestQuestionaireSerieItem
                    {
                        AutoAdvance = true,
                        Recapture = false,
                        Regress = false,
                        SectionId = sc.id_seccion_cuestionario,
                        ShowExample = false,
                        GroupSize = sc.columnas_por_renglon ?? 0,
                        LimitTime = sc.tiempo_minutos != null ? (double)(decimal)sc.tiempo_minutos : 0,
                        Position = sc.posicionamiento,
                        Name = context.Texto.Join(context.Texto_idioma,
                                                  t => (long?)t.id_texto,
                                                  ti => ti.id_texto,
                                                  (t, ti) => new { t, ti })
                                             .Where(joined => joined.t.id_texto == sc.nombre_texto_id
                                                             && joined.ti.id_idioma == tq.LanguageId)
                                             .Select(joined => joined.ti.texto)
                                             .FirstOrDefault(),
                        Instruction = context.Texto.Join(context.Texto_idioma,
                                                         t => (long?)t.id_texto,
                                                         ti => ti.id_texto,
                                                         (t, ti) => new { t, ti })
                                                    .Where(joined => joined.t.id_texto == (isDemo
                                                                          ? sc.instrucciones_largas_texto_id
                                                                          : sc.instrucciones_cortas_texto_id)
                                                                          && joined.ti.id_idioma == tq.LanguageId)
                                                .Select(joined => joined.ti.texto)
                                                .FirstOrDefault()
                    })
                .Single();
                // Texts come back from the query as stored, so they are decrypted here, after the
                // query has run.
                tq.Set.Name = Utility.Encryption.Decrypt(tq.Set.Name);
                tq.Set.Instruction = Utility.Encryption.Decrypt(tq.Set.Instruction);

                // This list repeats the projection used for Set but covers positions 1 through 6.
                // Selected is true for the row whose position equals showPos, so the row loaded
                // into Set is also flagged here when its position is in that range.
                tq.Series = context.Seccion_Cuestionario
                    .Where(sc => sc.id_cuestionario == tq.QuestionaireId
                                && (sc.posicionamiento >= 1 & sc.posicionamiento <= 6))
                    .Select(sc => new TestQuestionaireSerieItem
                    {
                        Selected = sc.posicionamiento == showPos,
                        AutoAdvance = true,
                        Recapture = false,
                        Regress = false,
                        SectionId = sc.id_seccion_cuestionario,
                        ShowExample = false,
                        GroupSize = sc.columnas_por_renglon ?? 0,
                        LimitTime = sc.tiempo_minutos != null ? (double)(decimal)sc.tiempo_minutos : 0,
                        Position = sc.posicionamiento,
                        Name = context.Texto.Join(context.Texto_idioma,
                                                  t => (long?)t.id_texto,
                                                  ti => ti.id_texto,
                                                  (t, ti) => new { t, ti })
                                             .Where(joined => joined.t.id_texto == sc.nombre_texto_id
                                                             && joined.ti.id_idioma == tq.LanguageId)
                                             .Select(joined => joined.ti.texto)
                                             .FirstOrDefault(),
                        Instruction = context.Texto.Join(context.Texto_idioma,
                                                         t => (long?)t.id_texto,
                                                         ti => ti.id_texto,
                                                         (t, ti) => new { t, ti })
                                                    .Where(joined => joined.t.id_texto == (isDemo
                                                                          ? sc.instrucciones_largas_texto_id
                                                                          : sc.instrucciones_cortas_texto_id)
                                                                          && joined.ti.id_idioma == tq.LanguageId)
                                                .Select(joined => joined.ti.texto)
                                                .FirstOrDefault()
                    }).ToList();
                // The names and instructions of each listed section are decrypted in memory after
                // ToList, in the same way as the single section above.
                foreach (var serie in tq.Series)
                {
                    serie.Name = Utility.Encryption.Decrypt(serie.Name);
                    serie.Instruction = Utility.Encryption.Decrypt(serie.Instruction);
                }

            }

        }

    }
}

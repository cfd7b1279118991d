/*
 * Fills a test questionnaire's question set with answers, valid answers, supported character sets,
 * instructions and a starting position, all read through the Entities context. GetTestSetAnswers
 * chooses a query by test type, attaches the answers to each question in position order, and then
 * loads that question's valid answers. When the questionnaire is marked Encrypt, it also decrypts
 * and shortens the question and answer names and completes the boxes. Results are written into
 * tq.Set and its questions; only GetTestSetPosition returns a value.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Capture;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using System;
using System.Linq;
using System.Web;

using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// Modelo para realizar la captura de las pruebas
    /// </summary>
    public partial class CaptureModel : BaseModel
    {
        #region Methods

        private void GetTestSetAnswers(Entities context, TestQuestionaireViewModel tq, bool isDemo)
        {
            var questionIds = tq.Set.Questions.Select(f => f.QuestionId).ToArray();
            var isRaven = tq.TestAbbreviation == TestEnum.Raven.ToString();

            TestAnswerItem[] ansQuestions;
            // BARSIT is checked first; of the other tests, Raven has its own query and every
            // remaining test shares the generic one.
            if (tq.TestAbbreviation == TestEnum.BARSIT.ToString())
            {
                ansQuestions = GetTestSetAnswersByQuestionsBarsit(context, tq, questionIds);
            }
            else
            {
                ansQuestions = isRaven
                ? GetTestSetAnswersByQuestionsRaven(context, tq, questionIds)
                : GetTestSetAnswersByQuestions(context, tq, questionIds);
            }

            foreach (var q in tq.Set.Questions)
            {
                // A question with no matching answer rows gets an empty array instead of null.
                q.Answers = ansQuestions
                    .Where(f => f.QuestionId == q.QuestionId)
                    .OrderBy(f => f.Position)
                    .ToArray();

                // This runs before any decryption, so the valid answers come from answer ids and
                // stored values, not from the answer names.
                GetTestSetQuestionAnswersValid(context, q, isDemo);

                #region Encrypt

                if (tq.Encrypt)
                {
                    q.Name = Encryption.Decrypt(q.Name);
                    // For EIC, a decrypted name longer than 3 characters keeps its first third: 12
                    // characters become 4.
                    if (tq.TestAbbreviation == TestEnum.EIC.ToString() && q.Name.Length > 3)
                    {
                        var length = q.Name.Length / 3;
                        q.Name = q.Name.Substring(0, length);
                    }

                    foreach (var ans in q.Answers)
                    {
                        ans.Name = Encryption.Decrypt(ans.Name);
                        // Keeps the first quarter by integer division: 8 characters become 2, 5
                        // characters become 1, and names of 3 or fewer characters stay whole.
                        if (ans.Name.Length > 3)
                        {
                            var length = ans.Name.Length / 4;
                            ans.Name = ans.Name.Substring(0, length);
                        }
                    }

                    #region  Completar caracteres

                    // Runs only for encrypted questionnaires, after names have been decrypted and
                    // shortened.
                    GetTestSetAnswersCompleteBox(context, q);

                    #endregion
                }

                // ETS answer names are decrypted whether or not tq.Encrypt is set.
                if (tq.TestAbbreviation == TestEnum.ETS.ToString())
                {
                    foreach (var ans in q.Answers)
                    {
                        ans.Name = Encryption.Decrypt(ans.Name);
                    }
                }

                #endregion
            }
        }

        private void GetTestSetQuestionAnswersValid(Entities context, TestQuestionItem q, bool isDemo)
        {
            // Valid answers are loaded only in demo mode.
            if (isDemo)
            {
                var answerIds = q.Answers.Select(f => f.AnswerId).ToArray();

                // Alpha is resp_alpha when present. Otherwise, for question type 5 it is the
                // numeric value as text (empty when null), and for other types it is the answer's
                // position as text. For example, a type 5 row with no alpha and number 7 yields
                // "7".
                q.AnswersValid = context.Respuestas_prueba
                    .Join(context.Respuestas_valores,
                        rp => (int?)rp.id_respuestas_prueba,
                        rv => rv.id_respuestas_prueba,
                        (rp, rv) => new { rp, rv })
                    .Where(f => answerIds.Contains(f.rp.id_respuestas_prueba))
                    .Select(f => new TestAnswerValidItem
                    {
                        AnswerId = (int)f.rv.id_respuestas_prueba,
                        Position = (int)f.rp.posicionamiento,
                        Alpha = f.rv.resp_alpha != null
                            ? f.rv.resp_alpha
                            : ((int)q.TypeQuestion == 5
                                ? (f.rv.resp_numero != null ? ((int)f.rv.resp_numero).ToString() : string.Empty)
                                : f.rp.posicionamiento.ToString())
                    }).ToArray();
            }
            else
            {
                // Outside demo mode this is an empty array, so code reading AnswersValid never
                // meets null.
                q.AnswersValid = new TestAnswerValidItem[] { };
            }
        }

        private void GetTestSetSupportedChars(Entities context, TestQuestionaireViewModel tq)
        {
            // Distinct ensures each character set id is queried once, however many questions share
            // it.
            var charIds = tq.Set.Questions.Select(f => f.CharsId).Distinct().ToArray();
            tq.Set.Chars = context.CaracterSoportado
                .Where(cs => charIds.Contains(cs.id_caracter_soportado))
                .Select(cs => new CatalogItem
                {
                    Id = cs.id_caracter_soportado,
                    Name = cs.caracteres
                }).ToArray();
        }

        private void GetTestSetInstructions(Entities context, TestQuestionaireViewModel tq)
        {
            int[] insIds = tq.Set.Questions.Select(f => f.InstructionId).Distinct().ToArray();

            // Every distinct instruction id gets the same set-level instruction text; the id only
            // tells the instructions apart.
            tq.Set.Instructions = insIds.Select(f =>
                    new CatalogItem
                    {
                        Id = f,
                        Name = tq.Set.Instruction
                    })
                    .ToArray();

            #region Encrypt

            if (tq.Encrypt)
            {
                foreach (var ins in tq.Set.Instructions)
                {
                    ins.Name = Encryption.Decrypt(ins.Name);
                }
            }

            #endregion
        }

        private int GetTestSetPosition(Entities context, TestQuestionaireViewModel tq, int? position)
        {
            var positions = context.Seccion_Cuestionario
                .Where(sc => sc.id_cuestionario == tq.QuestionaireId)
                .Select(f => new { pos = f.posicionamiento })
                .OrderBy(f => f.pos).FirstOrDefault();

            // An explicit position wins. Otherwise the lowest section position of this
            // questionnaire is returned, although the query runs in either case.
            if (position != null) return (int)position;
            return positions.pos;
        }

        #endregion
    }
}

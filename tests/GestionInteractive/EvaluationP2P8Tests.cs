using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using Newtonsoft.Json;
using Tests.Presenters;
using Xunit;

namespace Tests.GestionInteractive
{
    // Tests P2..P8 taken in the candidate's site: their exams open on the one test page (the site's Test view), as the new
    // candidate of CaptureP2P8Tests signed in (process 19001) answers them.
    [Collection("SqlServer")]
    public class EvaluationP2P8Tests
    {
        class SignedIn : EvaluationController
        {
            public SignedIn() { Identity = new PyxoomInteractiveIdentity("Candidato", 5, 1, "PA", "candidato") { ProcessId = CaptureP2P8Tests.Process, LanguageId = 1, LanguageAbbr = "es-MX" }; }
        }

        // MMPI (P7): its section's four questions, each answered true (its first answer) with the section's time; the exam is closed
        // and scored (variable 1 counts the odd questions' true answers, variable 2 the even ones').
        [Fact]
        public void MMPI_answered_is_closed_and_scored()
        {
            using (CaptureP2P8Tests.Candidate(7, out long exam, true))
            {
                var controller = new SignedIn();
                var test = (TestQuestionaireViewModel)((ViewResult)controller.Test((int)exam)).Model;
                var answers = test.Set.Questions.Select(q => new { e = exam, q = q.QuestionId, a = q.Answers[0].AnswerId, s = 1, v = "V" });

                var saved = (ResponseMessage)controller.Save(JsonConvert.SerializeObject(answers), JsonConvert.SerializeObject(new[] { new { e = exam, s = test.Set.SectionId, t = 60 } })).Data;

                Assert.True(saved.IsSuccess, saved.Msg);
                Assert.Equal(4, test.Set.Questions.Length);
                Assert.True(((List<ExamItem>)((ViewResult)new SignedIn().TestList()).Model).Single().Completed);
                Assert.Equal(new[] { 2, 2 }, CaptureP2P8Tests.Scores(exam));
            }
        }

        // Gordon (P2), two sections: the page shows the first one's groups ("most" the first, "least" the second word); saved, the
        // next visit finds the test finished (the site shows the first section only), closes and scores it.
        [Fact]
        public void Gordon_answered_is_closed_and_scored()
        {
            using (CaptureP2P8Tests.Candidate(2, out long exam, true))
            {
                var controller = new SignedIn();
                var test = (TestQuestionaireViewModel)((ViewResult)controller.Test((int)exam)).Model;
                var answers = test.Set.Questions.SelectMany(q => new[]
                {
                    new { e = exam, q = q.QuestionId, a = q.Answers[0].AnswerId, M = 1, l = 0 },
                    new { e = exam, q = q.QuestionId, a = q.Answers[1].AnswerId, M = 0, l = 1 }
                });

                controller.Save(JsonConvert.SerializeObject(answers), JsonConvert.SerializeObject(new[] { new { e = exam, s = test.Set.SectionId, t = 90 } }));
                new SignedIn().Test((int)exam);

                Assert.True(((List<ExamItem>)((ViewResult)new SignedIn().TestList()).Model).Single().Completed);
                Assert.Equal(new[] { 2, -2, 0, 0 }, CaptureP2P8Tests.Scores(exam));
            }
        }
    }
}

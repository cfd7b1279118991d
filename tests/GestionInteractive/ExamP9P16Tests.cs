using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using Newtonsoft.Json;
using Xunit;

namespace Tests.GestionInteractive
{
    // A new candidate answers on-line a test of P9..P16 scheduled for them (Tests.Presenters.CaptureP9P16Tests schedules it
    // in process 950): every P-code test takes the site's one Test page; its answers and section saved close and score the exam.
    [Collection("SqlServer")]
    public class ExamP9P16Tests
    {
        class SignedIn : EvaluationController
        {
            public SignedIn() { Identity = new PyxoomInteractiveIdentity("Elena Torres", 5, 1, "PA", "candidato") { ProcessId = 950, LanguageId = 1, LanguageAbbr = "es-MX" }; }
        }

        // Raven (P9): answer 1 of each question (the one that counts), the test's one result 2.
        [Fact]
        public void Answered_test_is_closed_and_scored()
        {
            Assert.Equal(new object[] { "2", true }, Presenters.CaptureP9P16Tests.Captured(9, exam =>
            {
                var controller = new SignedIn();
                var view = (ViewResult)controller.Test((int)exam);
                var test = (TestQuestionaireViewModel)view.Model;
                var answers = test.Set.Questions.Select(q => new { e = exam, q = q.QuestionId, a = q.Answers[0].AnswerId, s = 1 });
                var saved = (ResponseMessage)controller.Save(JsonConvert.SerializeObject(answers), "[{\"e\":" + exam + ",\"s\":" + test.Set.SectionId + ",\"t\":90}]").Data;
                Assert.Equal("", view.ViewName);
                Assert.True(saved.IsSuccess, saved.Msg);
            }, true));
        }
    }
}

using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Controllers;
using Xunit;

namespace Tests.Helper
{
    // Kostick (P16), which the main site has no capture page for, captured in the Helper for a new candidate
    // (Tests.Presenters.CaptureP9P16Tests schedules it in process 950) and scored when its section is saved.
    [Collection("SqlServer")]
    public class CaptureP16Tests
    {
        // Answer 1 of each question counts for the test's first scale: results 2 and 0.
        [Fact]
        public void Captured_kostick_is_closed_and_scored()
        {
            Assert.Equal(new object[] { "2,0", true }, Presenters.CaptureP9P16Tests.Captured(16, exam =>
                Assert.Equal("_Capture", CaptureTests.InHelper<KostickCaptureJob, string>(job => job.Run(exam)))));
        }

        // The captured exam's report (TR=P16) in the Helper and on the main site: a pdf giving each scale the interpretation of its
        // score's range (E1 2 high, E2 0 low).
        [Fact]
        public void Kostick_report_interprets_the_scales()
        {
            var reports = new string[2];
            Presenters.CaptureP9P16Tests.Captured(16, exam =>
            {
                string query = "TR=P16&IDE=" + exam + "&PP=950&formato=pdf";
                reports[0] = CaptureTests.InHelper<KostickCaptureJob, string>(job => { job.Run(exam); return job.Report(query); });
                reports[1] = Presenters.ReportHandlerTests.Run("Reportes/ghReportes.ashx", query, null);
            });
            Assert.All(reports.Select(r => Regex.Replace(r, "\\) '\n\\(", "")), r => Assert.Matches("^%PDF(?s).*texto=E1 alto.*texto=E2 bajo", r));
        }
    }

    public class KostickCaptureJob : MarshalByRefObject
    {
        class SignedIn : CaptureController
        {
            public SignedIn() { Identity = new PyxoomHelperIdentity("captura", 4, 1, "CA", "captura", false) { LanguageId = 1 }; }
        }

        // The capture page of the exam, answer 1 of each question and the section saved; the page's view.
        public string Run(long exam)
        {
            var controller = new SignedIn();
            var view = (PartialViewResult)controller.Capture((int)exam, 950);
            var test = (TestQuestionaireViewModel)view.Model;
            var answers = test.Set.Questions.Select(q => new { e = exam, q = q.QuestionId, a = q.Answers[0].AnswerId, s = 1 });
            controller.Save(Newtonsoft.Json.JsonConvert.SerializeObject(answers), "[{\"e\":" + exam + ",\"s\":" + test.Set.SectionId + ",\"t\":90}]", 950);
            return view.ViewName;
        }

        // The Helper's report handler (Content/Reports/ghReportes.ashx) for the query; what it answered.
        public string Report(string query) => Presenters.ReportHandlerTests.Run("Content/Reports/ghReportes.ashx", query, null);
    }
}

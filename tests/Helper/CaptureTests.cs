using System;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Linq;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Models;
using Xunit;

namespace Tests.Helper
{
    // Manual capture of a person's answers (the seed's test P1, exam 1 of process 1) through the capture pages, as a
    // signed-in user of company 1 does it. The Helper's EF context runs in its own application domain with the site's
    // "Entities" connection string, so it does not meet the other site's context of the same name.
    [Collection("SqlServer")]
    public class CaptureTests
    {
        [Fact]
        public void Captured_answers_close_the_exam_and_cleaning_opens_it()
        {
            using (SqlServer.SqlServerFixture.KeepExam())   // the exam's scores and counts as they were
                Assert.Equal(new[] { "_Capture", "True", "False" }, InHelper<CaptureJob, string[]>(job => job.Run()));
        }

        // Runs a job in an application domain with the site's settings (the stand-in's port as db.sh takes it).
        internal static TResult InHelper<TJob, TResult>(Func<TJob, TResult> run) where TJob : MarshalByRefObject
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            var web = XDocument.Load(Path.Combine(root, "DORBETRA.Elrerio.Helper/src/Web.config")).Root;
            var config = new XDocument(new XElement("configuration", web.Element("configSections"), web.Element("connectionStrings"), web.Element("appSettings"), web.Element("entityFramework")));
            var file = Path.GetTempFileName();
            File.WriteAllText(file, config.ToString().Replace(",1433;", "," + (Environment.GetEnvironmentVariable("TDSPORT") ?? "1433") + ";"));

            var domain = AppDomain.CreateDomain("Helper", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            try
            {
                return run((TJob)domain.CreateInstanceAndUnwrap(typeof(TJob).Assembly.FullName, typeof(TJob).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(file);
            }
        }
    }

    public class CaptureJob : MarshalByRefObject
    {
        class SignedIn : CaptureController
        {
            public SignedIn() { Identity = new PyxoomHelperIdentity("captura", 4, 1, "CA", "captura", false) { LanguageId = 1 }; }
        }

        // The exam cleaned (as another run or a try may have left it closed), the capture page of the exam, its answers (one "more" and one "less" per question) and the section saved,
        // the exam's state, then the exam cleaned and its state again.
        public bool Clean() { new PsychometricCaptureModel().CleanTest(1, 1); return true; }

        public string[] Run()
        {
            new PsychometricCaptureModel().CleanTest(1, 1);
            var controller = new SignedIn();
            var view = (PartialViewResult)controller.Capture(1, 1);
            var test = (TestQuestionaireViewModel)view.Model;
            var answers = test.Set.Questions.SelectMany(q => new[]
            {
                new { e = 1, q = q.QuestionId, a = q.Answers[0].AnswerId, M = 1, l = 0 },
                new { e = 1, q = q.QuestionId, a = q.Answers[1].AnswerId, M = 0, l = 1 }
            });
            controller.Save(Newtonsoft.Json.JsonConvert.SerializeObject(answers), "[{\"e\":1,\"s\":" + test.Set.SectionId + ",\"t\":90}]", 1);
            var closed = ProcessModel.GetTestsActual(1).Single(t => t.id_examen_persona == 1).completada;
            new PsychometricCaptureModel().CleanTest(1, 1);
            var open = ProcessModel.GetTestsActual(1).Single(t => t.id_examen_persona == 1).completada;
            return new[] { view.ViewName, closed.ToString(), open.ToString() };
        }
    }
}

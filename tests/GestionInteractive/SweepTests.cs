/*
 * Runs candidate-site controllers against the seeded SQL Server database as the seed's candidate.
 * It checks the welcome page's company texts, the scoring of the Cleaver exam when its section is
 * saved, and the listing of an error log by its type. Each test puts back what it writes, through
 * disposable keep scopes or a delete in a finally block, so the shared database stays as the rest
 * of the collection expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.Utility.Enums;
using DORBETRA.Elrerio.Utility.jqGridPager;
using Newtonsoft.Json;
using Xunit;
using static Tests.SqlServer.SqlServerFixture;

namespace Tests.GestionInteractive
{
    // The candidate's jobs that failed or gave wrong results on the seed (the seed's candidato, process 1 of company 1).
    [Collection("SqlServer")]
    public class SweepTests
    {
        static PyxoomInteractiveIdentity Candidate() => CandidateJobsTests.Candidate();

        /// <summary>
        /// Each subclass only sets Identity, so its actions run as the seed candidate without a
        /// sign-in.
        /// </summary>
        class Home : HomeController { public Home() { Identity = Candidate(); } }
        class Evaluation : EvaluationController { public Evaluation() { Identity = Candidate(); } }

        // Welcome page: the company's texts, which the model decrypts and the controller decrypts again.
        [Fact]
        public void Welcome_shows_the_company_texts()
        {
            var texts = (IDictionary<string, object>)((ViewResult)new Home().Welcome()).Model;

            Assert.Equal(new object[] { "Bienvenido a sus pruebas", "Conteste cada prueba con calma" }, new[] { texts["TitleMsg"], texts["Instructions"] });
        }

        // Finishing the Cleaver test (stored as P1) scores it: each variable's total percentile (more on D, less on I).
        [Fact]
        public void Finished_Cleaver_test_is_scored()
        {
            // The exam is reopened first in the Helper's own application domain, so Test(1) serves
            // a questionnaire even if an earlier run left the exam completed.
            Helper.CaptureTests.InHelper<Helper.CaptureJob, bool>(job => job.Clean());
            using (KeepExam())
            using (Keep("[PyxoomUser].[Cleaver_Resultados_Examen]", "id_persona_proceso", 1))
            {
                var test = (TestQuestionaireViewModel)((ViewResult)new Evaluation().Test(1)).Model;
                // Each question gets two rows: its first answer marked most (M) and its second
                // marked least (l). The property names are the JSON keys that Save reads.
                var answers = test.Set.Questions.SelectMany(q => new[]
                {
                    new { e = 1, q = q.QuestionId, a = q.Answers[0].AnswerId, M = 1, l = 0 },
                    new { e = 1, q = q.QuestionId, a = q.Answers[1].AnswerId, M = 0, l = 1 }
                });
                new Evaluation().Save(JsonConvert.SerializeObject(answers), "[{\"e\":1,\"s\":" + test.Set.SectionId + ",\"t\":90}]");

                var scores = Sql("SELECT r.id_var_psicometrica, c.percentil_valor FROM [ElrerioUser].[Resultado_Examen_Persona_Proceso] r JOIN [PyxoomUser].[Cleaver_Resultados_Examen] c"
                    + " ON c.id_resultado_examen_persona = r.id_resultado_examen_persona WHERE r.id_examen_persona = 1 ORDER BY r.id_var_psicometrica");
                Assert.Equal(new[] { "1:100", "2:0", "3:50", "4:50" }, scores.Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDouble(r[1])));
            }
        }

        // Logger page: an error log (as the site's Log.Error writes it) is listed under the log type named Error.
        [Fact]
        public void Error_log_is_listed_under_the_error_type()
        {
            // A unique message lets GetLog's filter match only this row and lets the finally block
            // delete only this row.
            string message = "sweep " + Guid.NewGuid().ToString("N");
            Sql("INSERT INTO [ElrerioUser].[Logueo] (id_tipo_log, fecha, mensaje) VALUES (@p0, @p1, @p2)", (int)LogEnum.Error, DateTime.Now, message);
            try
            {
                var controller = new Home();
                // GetLog reads the jqGrid sort fields sidx and sord from the request, so the
                // controller gets a context whose query carries them.
                var context = new HttpContext(new HttpRequest("", "http://127.0.0.1/Home/GetLog", "sidx=Id&sord=desc"), new HttpResponse(new StringWriter()));
                controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
                // The type id is looked up in the catalog by name. If it differed from
                // LogEnum.Error, the inserted row would not be listed and the single-row assert
                // would fail.
                int errorType = ((List<CatalogItem>)controller.GetLogTypes().Data).Single(t => t.Name == "Error").Id;

                var logs = (PagedResultModel<LogItem>)controller.GetLog(errorType, message).Data;

                Assert.Equal("Error", Assert.Single(logs.rows).LogType);
            }
            finally { Sql("DELETE FROM [ElrerioUser].[Logueo] WHERE mensaje = @p0", message); }
        }
    }
}

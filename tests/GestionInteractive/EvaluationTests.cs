using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.Models.Evaluation;
using DORBETRA.Elrerio.GestionInteractive.Models.Reports;
using Newtonsoft.Json;
using Xunit;

namespace Tests.GestionInteractive
{
    // The candidate's jobs after sign-in (the seed's candidato, process 1 of company 1), as the site's Global rebuilds the
    // identity from the forms ticket.
    [Collection("SqlServer")]
    public class EvaluationTests
    {
        class SignedIn : EvaluationController
        {
            public SignedIn() { Identity = new PyxoomInteractiveIdentity("Elena Torres", 5, 1, "PA", "candidato") { ProcessId = 1, LanguageId = 1, LanguageAbbr = "es-MX" }; }
        }

        // The test list: the process's exams by their test names, which the program keeps encrypted.
        [Fact]
        public void Test_list_names_the_process_tests()
        {
            var list = (List<ExamItem>)((ViewResult)new SignedIn().TestList()).Model;

            Assert.Equal(new[] { "P1 Cleaver" }, list.Select(e => e.Abbreviatura + " " + e.Name));
        }

        // The test list's shared reports: those the Helper shared with the candidate (its share list's report ids), by code and name.
        [Fact]
        public void Test_list_gives_the_reports_shared_with_the_candidate()
        {
            using (SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Resultado_Compartido_Persona]", "id_persona", 5))
            {
                SqlServer.SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Resultado_Compartido_Persona] WHERE id_persona = 5");
                SqlServer.SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Resultado_Compartido_Persona] (id_documento_vinculado, id_persona, fecha_registro) VALUES (1, 5, '2024-01-02'), (2, 5, '2024-01-02')");
                var reports = (List<SharedResult>)((ViewResult)new SignedIn().TestList()).ViewData["Reports"];
                Assert.Equal(new[] { "1 INT Reporte integral", "2 COMPI Reporte de competencias" }, reports.OrderBy(r => r.LinkDocumentId).Select(r => r.LinkDocumentId + " " + r.Code + " " + r.Name));
            }
        }

        // Answering: the test's questions, one "more" and one "less" answer per question saved, the exam closed and its yield in
        // the integral report (reopened with the Helper's cleaning, as a run or try may have left it closed, and put back as it
        // was afterwards).
        [Fact]
        public void Answered_test_is_closed()
        {
            Helper.CaptureTests.InHelper<Helper.CaptureJob, bool>(job => job.Clean());
            using (SqlServer.SqlServerFixture.KeepExam())
            {
                var controller = new SignedIn();
                var test = (TestQuestionaireViewModel)((ViewResult)controller.Test(1)).Model;
                var answers = test.Set.Questions.SelectMany(q => new[]
                {
                    new { e = 1, q = q.QuestionId, a = q.Answers[0].AnswerId, M = 1, l = 0 },
                    new { e = 1, q = q.QuestionId, a = q.Answers[1].AnswerId, M = 0, l = 1 }
                });

                var saved = (ResponseMessage)controller.Save(JsonConvert.SerializeObject(answers), "[{\"e\":1,\"s\":" + test.Set.SectionId + ",\"t\":90}]").Data;

                Assert.True(saved.IsSuccess, saved.Msg);
                Assert.True(((List<ExamItem>)((ViewResult)new SignedIn().TestList()).Model).Single().Completed);
                Assert.Equal("87.50", new DORBETRA.Elrerio.Model.ModelReports().GetIndicadoresGraficaIntegral(1, 1, "P1", "es-MX", 0).Rows[0]["rendimiento"]);
            }
        }

        // The evaluation report of the process: a PDF with the candidate's and the position's names.
        [Fact]
        public void Evaluation_report_names_the_candidate_and_the_position()
        {
            var pdf = Encoding.UTF8.GetString(ReportEvaluateHandler.GenerateReport(1, 1, "crEvaluate.rpt"));

            Assert.Contains("perfilName=Analista de Recursos Humanos | personaName=Elena Torres", pdf);
        }

        // Its cover names the candidate in clear.
        [Fact]
        public void Evaluation_report_cover_names_the_candidate()
        {
            var pdf = Encoding.UTF8.GetString(ReportEvaluateHandler.GenerateReport(1, 1, "crEvaluate.rpt"));

            Assert.Contains("persona_nombre=Elena Torres |", pdf);
        }

        // A competence of the process with a development program of the company: the report lists the program.
        [Fact]
        public void Evaluation_report_lists_the_development_program()
        {
            using (SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Curso]", "id_curso", 900))
            using (SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Resultado_Curso_Persona_Proceso]", "id_persona_proceso", 1))
            {
                Presenters.ReportHandlerTests.DevelopmentProgram();
                Assert.Contains("cursoNombre=Mentoring", Encoding.UTF8.GetString(ReportEvaluateHandler.GenerateReport(1, 1, "crEvaluate.rpt")));
            }
        }
    }
}

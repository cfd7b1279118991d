using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.Models.Reports;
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

        // The evaluation report of the process: a PDF with the candidate's and the position's names.
        [Fact]
        public void Evaluation_report_names_the_candidate_and_the_position()
        {
            var pdf = Encoding.UTF8.GetString(ReportEvaluateHandler.GenerateReport(1, 1, "crEvaluate.rpt"));

            Assert.Contains("perfilName=Analista de Recursos Humanos | personaName=Elena Torres", pdf);
        }
    }
}

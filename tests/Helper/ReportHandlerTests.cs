using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Models.Reports;
using Xunit;

namespace Tests.Helper
{
    // What the Helper's Content/Reports/ghReportes.ashx reads from the model for the seed's process 1 and its Cleaver exam 1.
    [Collection("SqlServer")]
    public class ReportHandlerTests
    {
        // A test's cover (TR=P1&IDE=1) names its test by code, which the handler turns into the test's name; the
        // competences report (TR=COMPI) labels the person's chart points with the rows whose position is above 0; the test's
        // interpretations (TR=P1) are the rows with a category, the first the text of D's range; the company report's
        // competences chart is drawn when a rated competence has no profile value.
        [Theory]
        [InlineData("test cover", "P1")]
        [InlineData("competences chart", "True")]
        [InlineData("test interpretations", "D alto")]
        [InlineData("company chart", "600x400")]
        public void Report_reads_the_seed_process(string job, string shown)
        {
            Assert.Equal(shown, CaptureTests.InHelper<ReportHandlerJobs, string>(j => j.Run(job)));
        }
    }

    public class ReportHandlerJobs : MarshalByRefObject
    {
        public string Run(string job)
        {
            var presenter = new CrystalReportsPresenter();
            if (job == "test cover")
                return presenter.GetPortada(1, 1, "P1", string.Empty, "es-MX")[0].pruebas;
            if (job == "test interpretations")
                return presenter.GetIntepretaciones(1, 1, "P1", "es-MX").First(i => i.categoria.ToString() != string.Empty).texto;
            if (job == "company chart")   // the person's and the profile's row of each competence, the second one's profile 0
            {
                var info = new[] { new ReportGraphInfo { vci = 1, ran = 3, vpr = 3, vpf = 0, tipo = 1 }, new ReportGraphInfo { vci = 1, ran = 4, vpr = 0, vpf = 4, tipo = 2 },
                                   new ReportGraphInfo { vci = 2, ran = 2, vpr = 2, vpf = 0, tipo = 1 }, new ReportGraphInfo { vci = 2, ran = 0, vpr = 0, vpf = 0, tipo = 2 } };
                var competences = new List<CompetenceDecript> { new CompetenceDecript { Id = 1, Name = "Liderazgo" }, new CompetenceDecript { Id = 2, Name = "Negociación" } };
                using (var chart = new Bitmap(new MemoryStream(new GraphicDesign().GetChartCompReportCompany(new List<string> { "Bajo", "Medio", "Alto", "Muy alto" }, info, competences, false))))
                    return chart.Width + "x" + chart.Height;
            }
            return (presenter.GetCompetencesGraphData(1, 1, "es-MX").Select("pos_variable_persona >0").Length > 0).ToString();
        }
    }
}

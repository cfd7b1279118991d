using System;
using System.Linq;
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
        // interpretations (TR=P1) are the rows with a category, the first the text of D's range.
        [Theory]
        [InlineData("test cover", "P1")]
        [InlineData("competences chart", "True")]
        [InlineData("test interpretations", "D alto")]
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
            return (presenter.GetCompetencesGraphData(1, 1, "es-MX").Select("pos_variable_persona >0").Length > 0).ToString();
        }
    }
}

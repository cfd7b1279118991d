using System;
using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.ViewModels;
using Xunit;

namespace Tests.Helper
{
    // Jobs of the Helper's pages that failed or came back empty on the seed: the candidate's optional data form, the person
    // page's indicators and statuses, and the report sections a user keeps for the massive reports.
    [Collection("SqlServer")]
    public class SweepTests
    {
        [Theory]
        [InlineData("more options", "_EditCandidateOptional")]
        [InlineData("indicators", "5,1")]
        [InlineData("person statuses", "En diagnóstico,Contratado,Descartado,En bolsa")]
        [InlineData("sections", "1|3 of 7")]
        public void Job_runs_on_the_seed(string job, string shown)
        {
            using (SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Seccion_Reporte_Usuario]", "id_usuario", 7))
                Assert.Equal(shown, CaptureTests.InHelper<SweepJobs, string>(j => j.Run(job)));
        }
    }

    public class SweepJobs : HelperJobs
    {
        public new string Run(string job)
        {
            switch (job)
            {
                case "more options":
                    return ((PartialViewResult)SignedIn<ProcessController>().MoreOptions("")).ViewName;
                case "indicators":
                    var indicators = (ProfileIndicators)SignedIn<PersonController>().getIndicators(1).Data;
                    return indicators.id_persona + "," + indicators.id_persona_proceso;
                case "person statuses":
                    return string.Join(",", ((System.Collections.Generic.List<SelectListItem>)SignedIn<PersonController>().getStatusPerson(5).Data).Select(i => i.Text));
                default:
                    SignedIn<MassiveReportController>().SectionsSave("1|3");
                    var sections = (System.Collections.Generic.List<SelectListItem>)SignedIn<MassiveReportController>().SectionsGet().Data;
                    return string.Join("|", sections.Where(s => s.Selected).Select(s => s.Value)) + " of " + sections.Count;
            }
        }
    }
}

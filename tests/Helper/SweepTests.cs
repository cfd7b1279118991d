/*
 * A theory runs each named job of SweepJobs inside the Helper through CaptureTests.InHelper and
 * compares the single string it returns with the expected text. Each job calls signed-in
 * controllers, models or the entity context against the SqlServer collection's database. It then
 * flattens the result into one comparable string. Every case runs inside two SqlServerFixture.Keep
 * scopes over user 7's rows in the report-section and user-history tables, which are the tables
 * the sections and password-history jobs write to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Models;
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
        [InlineData("people by last names", "Elena Torres Vega")]
        [InlineData("job change", "1 proceso(s) actualizado(s)")]
        [InlineData("added test", "CLE,GDN")]
        [InlineData("password history", "1")]
        [InlineData("integral report", "1")]
        public void Job_runs_on_the_seed(string job, string shown)
        {
            // Both scopes wrap every case, not just the jobs that write, and they are disposed
            // only after the assertion has run.
            using (SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Seccion_Reporte_Usuario]", "id_usuario", 7))
            using (SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Historia_Usuario]", "id_usuario", 7))
                Assert.Equal(shown, CaptureTests.InHelper<SweepJobs, string>(j => j.Run(job)));
        }
    }

    public class SweepJobs : HelperJobs
    {
        /// <summary>
        /// Read from app settings on each access and handed on as stored: GetPeople takes it as is,
        /// while the integral report decrypts it first.
        /// </summary>
        static string Key { get { return System.Configuration.ConfigurationManager.AppSettings["SQLKeyCode"]; } }

        /// <summary>
        /// Hides HelperJobs.Run with new, so this version runs only through a SweepJobs reference.
        /// Any unmatched name falls to the default branch, which is how "sections" reaches the
        /// section job.
        /// </summary>
        public new string Run(string job)
        {
            switch (job)
            {
                case "more options":
                    return ((PartialViewResult)SignedIn<ProcessController>().MoreOptions("")).ViewName;
                case "indicators":
                    // Data holds a ProfileIndicators for the given id, and the result is joined as
                    // "person,personProcess"; for 1 the seed gives "5,1".
                    var indicators = (ProfileIndicators)SignedIn<PersonController>().getIndicators(1).Data;
                    return indicators.id_persona + "," + indicators.id_persona_proceso;
                case "person statuses":
                    // The item texts are joined in the order the controller returns them, so the
                    // expected list also checks their order.
                    return string.Join(",", ((List<SelectListItem>)SignedIn<PersonController>().getStatusPerson(5).Data).Select(i => i.Text));
                case "people by last names":
                    // The registration range spans 2000 to 2099 so that the date filter cannot
                    // exclude the seed person, and only the three name parts select.
                    var filter = new FilterProcess { name = "Elena", firstLastName = "Torres", secondLastName = "Vega", registerDate = "2000-01-01", endDateRegister = "2099-12-31", userId = 7 };
                    return string.Join(",", ProcessModel.GetPeople(filter, 1, 20, 1, 1, Key).Select(p => p.Name));
                case "job change":
                    return PersonModel.UpdateJob("1|", 1, 1, false).Msg;
                case "added test":   // test P2 scheduled in the process, then dropped again
                    // The list comes from AddTestSave's model, captured before the drop, so the
                    // codes still include the added test. Single throws unless exactly one entry
                    // has TestId 2.
                    var tests = (List<PersonProcessTest>)SignedIn<PersonController>().AddTestSave(1, "2|").Model;
                    SignedIn<PersonController>().DropTest(1, (int)tests.Single(t => t.TestId == 2).PersonExamId);
                    return string.Join(",", tests.Select(t => t.CodeName));
                case "password history":   // a first password opens the user's history under the first sign-in status
                    using (var context = new Entities())
                    {
                        // The open history row is the one whose fin_historico lies after now;
                        // Single fails if the save leaves none or several.
                        ProcessModel.SaveNewPasswordWithHistoric(context, 7, "Nueva.2026", false);
                        return context.Historia_Usuario.Single(h => h.id_usuario == 7 && h.fin_historico > DateTime.Now).id_estatus_cuenta.ToString();
                    }
                case "integral report":   // the page's process list, '|' after each
                    using (var context = new Entities())
                        return context.GetJsonReportPsiInfo(1, "1|", 1, DORBETRA.Elrerio.Utility.Encryption.Decrypt(Key)).Count().ToString();
                default:
                    // Saves sections 1 and 3 and then reads the list back. The result is the
                    // selected values joined with "|" plus the total, so "1|3 of 7" means both
                    // were kept out of seven.
                    SignedIn<MassiveReportController>().SectionsSave("1|3");
                    var sections = (List<SelectListItem>)SignedIn<MassiveReportController>().SectionsGet().Data;
                    return string.Join("|", sections.Where(s => s.Selected).Select(s => s.Value)) + " of " + sections.Count;
            }
        }
    }
}

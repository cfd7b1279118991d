/*
 * Runs each named Helper job inside the Helper's own application domain and checks the one line of
 * text it returns. The theory hands a job name to CaptureTests.InHelper, which creates a
 * HelperJobs instance in a fresh domain, calls Run through a proxy and unloads the domain
 * afterwards. Run switches on the name, calls the Helper's models or controllers directly, and
 * flattens what they give back into comma-joined text. SignedIn is shared with ProcessJobs: it
 * builds a controller whose identity has been planted by reflection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Security;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Models;
using DORBETRA.Elrerio.Helper.ViewModels;
using DORBETRA.Elrerio.Utility;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Helper
{
    // The Helper's jobs for a signed-in administrator of company 1 (the seed's helperadmin), on the seed's candidate
    // (person 5, process 1, test P1 in the root folder of vacancy 1).
    [Collection("SqlServer")]
    public class JobTests
    {
        /// <summary>
        /// Each row pairs a job name with the exact text Run must return. "test report" has no case
        /// of its own, so it runs the default branch.
        /// </summary>
        [Theory]
        [InlineData("people", "Elena Torres Vega")]
        [InlineData("process page", "Abierto,Cerrado")]
        [InlineData("folders", "Vacante de analista")]
        [InlineData("person", "Elena Torres Vega, Analista de Recursos Humanos")]
        [InlineData("test report", "Elena Torres Vega Cleaver")]
        [InlineData("login", "candidato3")]
        [InlineData("report credentials", "Elena5, not the name and id")]
        public void Job_shows_the_seed_candidate(string job, string shown)
        {
            Assert.Equal(shown, CaptureTests.InHelper<HelperJobs, string>(j => j.Run(job)));
        }
    }

    /// <summary>
    /// Deriving from MarshalByRefObject is what lets InHelper create the object in the other domain
    /// and call it through a proxy; only the string result crosses back.
    /// </summary>
    public class HelperJobs : MarshalByRefObject
    {
        /// <summary>
        /// Identity is a non-public field of BaseController, so it is set by reflection on a
        /// controller built with new(). If that field were renamed, GetField would return null and
        /// SetValue would throw. The defaults give user 7 with the Administrador role in company 1.
        /// </summary>
        protected static T SignedIn<T>(string login = "helperadmin", int userId = 7, string role = "Administrador") where T : BaseController, new()
        {
            var controller = new T();
            typeof(BaseController).GetField("Identity", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(controller, new PyxoomHelperIdentity(login, userId, 1, role, login, false) { LanguageId = 1 });
            return controller;
        }

        public string Run(string job)
        {
            switch (job)
            {
                case "people":
                    // The date range is wide enough that the seed's registration date always falls
                    // inside it, so only the quick search narrows the list.
                    var filter = new FilterProcess { quicksearch = "Elena", registerDate = "2000-01-01", endDateRegister = "2099-12-31", userId = 7 };
                    // The people key comes from the domain's appSettings (SQLKeyCode). Distinct
                    // collapses a name that comes back in more than one row into a single entry.
                    return string.Join(",", ProcessModel.GetPeople(filter, 1, 20, 1, 1, ConfigurationManager.AppSettings["SQLKeyCode"]).Select(p => p.Name).Distinct());
                case "process page":
                    return string.Join(",", ((SearchViewModel)((ViewResult)SignedIn<ProcessController>().Index()).Model).StatusProcessList.Select(i => i.Text));
                case "folders":
                    return string.Join(",", ((List<VM_Folder>)SignedIn<FolderController>().Update().Model).Select(f => f.Name));
                case "person":
                    // The profile is read for the seed's candidate as user 7 would see it, and the
                    // test prints its full name and position.
                    var profile = PersonModel.PersonProcessInfoGet(1, 5, 1, 7, 1).Profile;
                    return profile.FullName + ", " + profile.JobPositionName;
                case "login":   // the candidate's login, its first suffixed form taken by another user
                    // Keep puts user 10's row back on dispose. Logins are stored encrypted, so the
                    // update writes the encrypted form, and GenerateUser's result is decrypted
                    // before it is compared. With the bare login and the first suffixed form both
                    // taken, the expected answer is the next suffix.
                    using (SqlServer.SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 10, true))
                    {
                        SqlServer.SqlServerFixture.Sql("UPDATE [ElrerioUser].[Usuario] SET login = @p0 WHERE id_usuario = 10", Encryption.Encrypt("candidato2"));
                        return Encryption.Decrypt(new BaseModel().GenerateUser("Candidato", 1));
                    }
                case "report credentials":   // a person's login and password as the report component generates them
                    var rules = new DORBETRA.Elrerio.Helper.Models.Reports.ReportsBusinessComponent();
                    // account[0] is the login and account[1] the password. Only a verdict on the
                    // password is returned, so the row checks that it is not built from the first
                    // initial, the last name and the id, without printing it.
                    var account = rules.Generate_Login_and_Password(5, "Elena", "Torres", "12345678");
                    return rules.Decrypt(account[0]) + (rules.Decrypt(account[1]) == "ETorres5" ? ", the name and id" : ", not the name and id");
                default:
                    // JObject.FromObject makes the anonymous Data readable by property name, so
                    // person_info's Name and TestName can be picked out.
                    var info = JObject.FromObject(SignedIn<ReportController>().GetInformationGrid(1, "P1").Data)["person_info"];
                    return info["Name"] + " " + info["TestName"];
            }
        }
    }
}

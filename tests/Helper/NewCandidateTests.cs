/*
 * Drives the Helper's own controllers, inside the application domain InHelper builds, along a new
 * candidate's whole path. The new-candidate form is saved, and the paper Cleaver exam it schedules
 * is captured with one most and one least answer per question. One job then reads the result back
 * as a string: the test's grid, the stored profile, or a count of the pdfs in a massive zip for
 * the seed's process and the new one. Every Run creates its own candidate first and deletes that
 * candidate's rows table by table in its finally block, so the theory's cases do not see each
 * other.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using DORBETRA.Elrerio.Helper.Classes.ViewModels;
using DORBETRA.Elrerio.Helper.Controllers;
using DORBETRA.Elrerio.Helper.Enums;
using DORBETRA.Elrerio.Helper.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.SqlServer.SqlServerFixture;

namespace Tests.Helper
{
    // A new candidate made through the Helper's new-candidate form (vacancy 1, position 1, the Cleaver test P1 on paper),
    // the paper test captured and saved, then the person's jobs, as the signed-in administrator of company 1. The massive
    // reports take the seed's process 1 and the new one.
    [Collection("SqlServer")]
    public class NewCandidateTests
    {
        [Theory]
        [InlineData("test report", "Dominio 95, Influencia 5, Estabilidad 50, Cumplimiento 50")]
        [InlineData("profile", "Lucia Prueba Nueva 15/03/1992")]
        [InlineData("competences report", "2 of 2")]
        [InlineData("competences report by company", "2 of 2")]
        [InlineData("integral report", "2 of 2")]
        public void Captured_paper_test_of_a_new_candidate(string job, string shown)
        {
            Assert.Equal(shown, CaptureTests.InHelper<NewCandidateJobs, string>(j => j.Run(job)));
        }
    }

    public class NewCandidateJobs : HelperJobs
    {
        // The request as the site hands it to a controller (System.Web's own request would replace the domain's settings
        // with a web site's): no files posted, "~/" paths under the Helper's folder, content links as written.
        class Site : HttpContextBase
        {
            /// <summary>
            /// Files enumerates nothing, so the save sees no posted files.
            /// </summary>
            class Posted : HttpRequestBase { public override HttpFileCollectionBase Files => new NoFiles(); }
            class NoFiles : HttpFileCollectionBase { public override System.Collections.IEnumerator GetEnumerator() => new string[0].GetEnumerator(); }
            /// <summary>
            /// MapPath drops the leading ~ and / and joins the rest under Root, so ~/Content/x maps
            /// to Root/Content/x.
            /// </summary>
            class Paths : HttpServerUtilityBase { public override string MapPath(string path) => Path.Combine(Root, path.TrimStart('~', '/')); }
            public override HttpRequestBase Request => new Posted();
            public override HttpServerUtilityBase Server => new Paths();
        }

        class Links : UrlHelper
        {
            public Links(RequestContext request) : base(request) { }
            /// <summary>
            /// Content returns the path unchanged, so generated links keep their ~/ form and need
            /// no application path.
            /// </summary>
            public override string Content(string contentPath) => contentPath;
        }

        /// <summary>
        /// Climbs from the base directory until a folder holds build/db.sh. Trimming the trailing
        /// slash first makes GetDirectoryName go up a level instead of only dropping the slash.
        /// </summary>
        static string Root
        {
            get
            {
                var root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
                return Path.Combine(root, "DORBETRA.Elrerio.Helper/src");
            }
        }

        /// <summary>
        /// Each controller gets a new Site for both its context and its UrlHelper. Actions that map
        /// paths, read posted files or build links can then run without System.Web's own request.
        /// </summary>
        static T OnSite<T>() where T : BaseController, new()
        {
            var controller = SignedIn<T>();
            var site = new Site();
            controller.ControllerContext = new ControllerContext(site, new RouteData(), controller);
            controller.Url = new Links(new RequestContext(site, new RouteData()));
            return controller;
        }

        // The new candidate saved, its paper exam captured (one "more" and one "less" answer per question) and saved.
        static VM_Candidate Captured()
        {
            // The login takes a random suffix, so it does not collide with a login that another
            // run created.
            var model = new VM_Candidate
            {
                NameFirst = "Lucia", LastNameFirst = "Prueba", LastNameSecond = "Nueva", Email = "lucia@example.com", BirthdayStr = "15/03/1992",
                Gender = GenderEnum.Female, itisVacancy = true, VacancyId = "1", JobPositionId = 1, LastSchoolGradeId = 4, optExamLng = 1,
                SelectedTestsProgram = "1,false|", Login = "lucia" + Guid.NewGuid().ToString("N").Substring(0, 8), Password = "Prueba.2026"
            };
            // Saving fills PersonProcessId and PersonId on this same model. The rest of the job
            // and the cleanup read both from it.
            OnSite<ProcessController>().SaveInformationCandidate(model, null);
            int pp = model.PersonProcessId;
            // GetPersonExamId returns the id as text.
            long exam = long.Parse(DORBETRA.Elrerio.Helper.Models.ProcessModel.GetPersonExamId(pp));
            var capture = OnSite<CaptureController>();
            var test = (TestQuestionaireViewModel)capture.Capture((int)exam, pp).Model;
            var answers = test.Set.Questions.SelectMany(q => new[]
            {
                new { e = exam, q = q.QuestionId, a = q.Answers[0].AnswerId, M = 1, l = 0 },
                new { e = exam, q = q.QuestionId, a = q.Answers[1].AnswerId, M = 0, l = 1 }
            });
            // The section record names the exam, the section from the questionnaire and a time of
            // 90.
            capture.Save(JsonConvert.SerializeObject(answers), "[{\"e\":" + exam + ",\"s\":" + test.Set.SectionId + ",\"t\":90}]", pp);
            return model;
        }

        // The zip's entries that are reports (a process whose report failed gets an error text instead), of the processes.
        static string Zip(MassiveReportController massive, int id, int processes)
        {
            // ZipReportsCanDownload answers with a ~/ path, which is mapped under Root the same
            // way Paths does it.
            var file = Path.Combine(Root, ((string)massive.ZipReportsCanDownload(id).Data).TrimStart('~', '/'));
            try
            {
                // Counting the .pdf entries against the process count shows how many processes got
                // a report, for example 2 of 2.
                using (var zip = Ionic.Zip.ZipFile.Read(file))
                    return zip.Entries.Count(e => e.FileName.EndsWith(".pdf")) + " of " + processes;
            }
            finally
            {
                // Runs even when reading fails, removing the zip file and this id's
                // Proceso_Reporte rows.
                File.Delete(file);
                Sql("DELETE FROM [ElrerioUser].[Proceso_Reporte] WHERE id_proceso = @p0", id);
            }
        }

        public new string Run(string job)
        {
            var candidate = Captured();
            int pp = candidate.PersonProcessId;
            try
            {
                var massive = OnSite<MassiveReportController>();
                switch (job)
                {
                    case "test report":
                        // The grid is read as JSON, and each variable's name and percentile are
                        // joined, giving for instance Dominio 95.
                        var grid = JObject.FromObject(OnSite<ReportController>().GetInformationGrid(pp, "P1").Data);
                        return string.Join(", ", grid["listado_ResultVariables_Test"].Select(v => v["nombre"] + " " + v["percentil"]));
                    case "profile":
                        var profile = (VM_Candidate)OnSite<PersonController>().getProfile(candidate.PersonId).Data;
                        return profile.NameFirst + " " + profile.LastNameFirst + " " + profile.LastNameSecond + " " + profile.BirthdayStr;
                    case "integral report":
                        int integral = (int)massive.IntegralGenerateFileId().Data;
                        // The selection lists the seed's 1 and the new pp, so the zip is checked
                        // against 2.
                        massive.IntegralGenerateZipFile(integral, "1|" + pp + "|", "E");
                        return Zip(massive, integral, 2);
                    default:
                        // Both competence jobs land here; only the one whose name ends in company
                        // asks for the company version.
                        bool byCompany = job.EndsWith("company");
                        int id = (int)massive.CompetencesGenerateFileId(byCompany).Data;
                        massive.CompetencesGenerateZipFile(id, "1|" + pp + "|", byCompany, false, "", "E");
                        return Zip(massive, id, 2);
                }
            }
            finally
            {
                // @p0 is the new person process and @p1 the person. Rows that point at exams,
                // users or the person process are deleted before the rows they point at, and exams
                // no longer linked to any person process are deleted after the links. Persona goes
                // last.
                const string exams = "(SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen] WHERE id_persona_proceso = @p0)";
                const string users = "(SELECT id_usuario FROM [ElrerioUser].[Usuario] WHERE id_persona = @p1)";
                foreach (var sql in new[] { "[PyxoomUser].[Cleaver_Resultados_Examen] WHERE id_persona_proceso = @p0",
                    "[ElrerioUser].[Resultado_Examen_Persona_Proceso] WHERE id_persona_proceso = @p0", "[PyxoomUser].[Resultado_Competencia_Persona_Proceso] WHERE id_persona_proceso = @p0",
                    "[ElrerioUser].[Indicadores_Competencias] WHERE id_persona_proceso = @p0", "[ElrerioUser].[Indicadores_Psicometria] WHERE id_persona_proceso = @p0",
                    "[ElrerioUser].[Indicadores] WHERE id_persona_proceso = @p0", "[ElrerioUser].[Resultado_Recomendacion_Persona_Proceso] WHERE id_persona_proceso = @p0",
                    "[ElrerioUser].[Respuestas_examen_persona] WHERE id_examen_persona IN " + exams,
                    "[ElrerioUser].[Examen_Seccion_Contestada] WHERE id_examen_persona IN " + exams, "[PyxoomUser].[Historia_Persona_Proceso] WHERE id_persona_proceso = @p0",
                    "[ElrerioUser].[Persona_Proceso_Bilingue] WHERE id_persona_proceso = @p0", "[ElrerioUser].[Persona_Proceso_Examen] WHERE id_persona_proceso = @p0",
                    "[ElrerioUser].[Examen_persona] WHERE id_examen_persona NOT IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen])",
                    "[ElrerioUser].[Usuario_Roles] WHERE id_usuario IN " + users, "[ElrerioUser].[Historia_Usuario] WHERE id_usuario IN " + users,
                    "[ElrerioUser].[Usuario] WHERE id_persona = @p1", "[ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = @p0",
                    "[ElrerioUser].[Historia_Persona] WHERE id_persona = @p1", "[ElrerioUser].[PersonaEncriptada] WHERE id_persona = @p1", "[ElrerioUser].[Persona] WHERE id_persona = @p1" })
                    Sql("DELETE FROM " + sql, pp, candidate.PersonId);
            }
        }
    }
}

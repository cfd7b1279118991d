using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Xml.Linq;
using DORBETRA.Elrerio.GestionInteractive.Classes;
using DORBETRA.Elrerio.GestionInteractive.Classes.ViewModel;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using Xunit;
using static Tests.SqlServer.SqlServerFixture;

namespace Tests.GestionInteractive
{
    // The candidate's downloads, evidence capture, special exam views, the company's personal information switch, the English
    // pages and the tests' examples (the seed's candidato, user 5, person 5, process 1 of company 1, exam 1 of test 1).
    [Collection("SqlServer")]
    public class CandidateJobsTests
    {
        internal static PyxoomInteractiveIdentity Candidate(int language = 1) => new PyxoomInteractiveIdentity("Elena Torres", 5, 1, "PA", "candidato") { ProcessId = 1, LanguageId = language, LanguageAbbr = language == 1 ? "es-MX" : "en-US" };

        // The site's request as a controller sees it: the response written to a text, the form or body posted, ~/ the site's folder.
        class Site : HttpContextBase
        {
            public static readonly string Root = Path.Combine(FindRoot(), "DORBETRA.Elrerio.GestionInteractive/src");
            public readonly StringWriter Output = new StringWriter();
            readonly HttpResponse response;
            readonly Posted request;
            public Site(NameValueCollection form = null, string body = "") { response = new HttpResponse(Output); request = new Posted(form ?? new NameValueCollection(), body); }
            public override HttpRequestBase Request => request;
            public override HttpResponseBase Response => new HttpResponseWrapper(response);
            public override HttpServerUtilityBase Server => new MapToSite();
            class Posted : HttpRequestBase
            {
                readonly NameValueCollection form; readonly string body;
                public Posted(NameValueCollection form, string body) { this.form = form; this.body = body; }
                public override NameValueCollection Form => form;
                public override Stream InputStream => new MemoryStream(Encoding.ASCII.GetBytes(body));
            }
            class MapToSite : HttpServerUtilityBase { public override string MapPath(string path) => Path.Combine(Root, path.TrimStart('~', '/')); }
            static string FindRoot()
            {
                var root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
                return root;
            }
        }

        class Home : HomeController { public Home(HttpContextBase site) { Identity = Candidate(); Wire(this, site); } }
        class Evaluation : EvaluationController { public Evaluation(HttpContextBase site, int language = 1) { Identity = Candidate(language); Wire(this, site); } }
        class Instruction : InstructionController { public Instruction(int process = 1) { Identity = Candidate(); Identity.ProcessId = process; Wire(this, new HttpContextWrapper(new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter())))); } }

        static void Wire(Controller controller, HttpContextBase site)
        {
            var routes = new RouteCollection();
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
            controller.ControllerContext = new ControllerContext(site, new RouteData(), controller);
            controller.Url = new UrlHelper(new RequestContext(site, new RouteData()), routes);
        }

        // CV download: the stored CV with its name and type; a name with no extension goes as a document (it failed).
        [Fact]
        public void Stored_curriculum_is_downloaded_with_its_name()
        {
            using (Keep("[ElrerioUser].[Persona]", "id_persona", 5, true))
            {
                Sql("UPDATE [ElrerioUser].[Persona] SET curriculum = @p0, nombre_archivo = @p1 WHERE id_persona = 5", Encoding.ASCII.GetBytes("%PDF cv"), "cv.pdf");
                var site = new Site();
                new Home(site).DownloadCurriculum();
                Assert.Equal("application/pdf", site.Response.ContentType);

                Sql("UPDATE [ElrerioUser].[Persona] SET nombre_archivo = @p0 WHERE id_persona = 5", "curriculum");
                site = new Site();
                new Home(site).DownloadCurriculum();
                Assert.Equal("application/doc", site.Response.ContentType);
            }
        }

        // Linked document's template: an image template goes as its image type.
        [Fact]
        public void Linked_document_template_is_downloaded_with_its_type()
        {
            int id = 990;
            Sql("INSERT INTO [ElrerioUser].[Documento_Vinculado] (id_documento_vinculado, nombre_documento, bit_interactive, plantilla, nombre_plantilla) VALUES (@p0, @p1, 1, @p2, @p3)",
                id, "Credencial", new byte[] { 0x89, 0x50, 0x4E, 0x47 }, "credencial.png");
            try
            {
                var site = new Site();
                new Home(site).getDocTemplate(id);
                Assert.Equal("image/png", site.Response.ContentType);
            }
            finally { Sql("DELETE FROM [ElrerioUser].[Documento_Vinculado] WHERE id_documento_vinculado = @p0", id); }
        }

        // Evidence capture: the page's hex image (Capture) and base64 image (captureImg) are written under the site's WebImages.
        [Fact]
        public void Captured_evidence_is_written_in_the_site_images()
        {
            ConfigurationManager.AppSettings["EvidencePath"] = XDocument.Load(Path.Combine(Site.Root, "Web.config")).Descendants("add").Single(a => (string)a.Attribute("key") == "EvidencePath").Attribute("value").Value;   // the site's setting
            var images = Path.Combine(Site.Root, "WebImages");
            var before = Directory.GetFiles(images);
            try
            {
                new Evaluation(new Site(body: "89504E47")).Capture();
                new Evaluation(new Site(new NameValueCollection { { "img", "iVBORw==" } })).captureImg();

                Assert.Equal(new[] { ".jpg", ".png" }, Directory.GetFiles(images).Except(before).Select(Path.GetExtension).OrderBy(e => e));
            }
            finally { foreach (var f in Directory.GetFiles(images).Except(before)) File.Delete(f); }
        }

        // Special exam views: a test stored as RIMS opens in TestImage, and TestADVP's general instructions in InstructionComplete.
        [Fact]
        public void Special_tests_open_in_their_own_views()
        {
            Helper.CaptureTests.InHelper<Helper.CaptureJob, bool>(job => job.Clean());
            using (KeepExam())
            using (Keep("[ElrerioUser].[Prueba]", "id_prueba", 1, true))
            {
                Sql("UPDATE [ElrerioUser].[Prueba] SET abreviatura = 'RIMS' WHERE id_prueba = 1");
                Assert.Equal("TestImage", ((ViewResult)new Evaluation(new Site()).Test(1)).ViewName);

                Sql("UPDATE [ElrerioUser].[Prueba] SET abreviatura = 'TestADVP', id_instrucciones_largas = 1089 WHERE id_prueba = 1");
                Assert.Equal("InstructionComplete", ((ViewResult)new Instruction().Instruction(1, true)).ViewName);
            }
        }

        // The company's personal information switch off: the page sends the candidate to the test list, which links it no more.
        [Fact]
        public void Personal_information_turned_off_goes_to_the_test_list()
        {
            int parameter = (int)Sql("SELECT id_parametro FROM [ElrerioUser].[Parametros_Empresa] WHERE nombre_parametro = @p0", DORBETRA.Elrerio.Utility.Encryption.Encrypt("bit_informacion_interactive")).Rows[0][0];
            using (Keep("[ElrerioUser].[Empresa_Parametros_Empresa]", "id_parametro", parameter, true))
            {
                Sql("UPDATE [ElrerioUser].[Empresa_Parametros_Empresa] SET valor = @p0 WHERE id_parametro = @p1 AND id_empresa = 1", DORBETRA.Elrerio.Utility.Encryption.Encrypt("False"), parameter);

                var redirect = (RedirectToRouteResult)new Home(new Site()).PersonalInformation();

                Assert.Equal(new object[] { "Evaluation", "TestList" }, new[] { redirect.RouteValues["controller"], redirect.RouteValues["action"] });
                Assert.False((bool)((ViewResult)new Evaluation(new Site()).TestList()).ViewData["IsPersonalInformationActive"]);
            }
        }

        // English pages: a candidate signed in in English gets the test's English section and instructions.
        [Fact]
        public void English_candidate_gets_the_english_test()
        {
            Helper.CaptureTests.InHelper<Helper.CaptureJob, bool>(job => job.Clean());
            using (KeepExam())
            {
                var test = (TestQuestionaireViewModel)((ViewResult)new Evaluation(new Site(), 2).Test(1)).Model;

                Assert.Equal(new[] { "Single section", "Group 1" }, new[] { test.Set.Name, test.Set.Questions[0].Name });
            }
        }

        // A test's instruction page shows its example question with its answers: the seed's Cleaver exam (P1, four words) and a new
        // candidate's Raven exam (P9, six pictures; process 950 of Tests.Presenters.CaptureP9P16Tests).
        [Fact]
        public void Instruction_page_shows_the_example()
        {
            Func<ActionResult, string> example = result =>
            {
                var view = (ViewResult)result;
                var question = ((TestQuestionaireViewModel)view.Model).Set.Questions.Single();
                return view.ViewData["withDemo"] + " " + question.Name + " " + question.Answers.Length;
            };
            Helper.CaptureTests.InHelper<Helper.CaptureJob, bool>(job => job.Clean());
            string cleaver, raven = null;
            using (KeepExam())
                cleaver = example(new Instruction().Instruction(1, false));
            Presenters.CaptureP9P16Tests.Captured(9, exam => raven = example(new Instruction(950).Instruction((int)exam, false)), true);
            Assert.Equal(new[] { "True Ejemplo 4", "True Ejemplo 6" }, new[] { cleaver, raven });
        }

        // An exam that is not the candidate's (process 950's of Tests.Presenters.CaptureP9P16Tests, an unknown id) sends the instruction
        // and test pages back to the test list; the candidate's own exam still opens.
        [Fact]
        public void Exam_of_another_candidate_goes_to_the_test_list()
        {
            Func<ActionResult, string> page = r => r is ViewResult ? "View" : (string)((RedirectToRouteResult)r).RouteValues["action"];
            Helper.CaptureTests.InHelper<Helper.CaptureJob, bool>(job => job.Clean());
            var pages = new System.Collections.Generic.List<string>();
            using (KeepExam())
                Presenters.CaptureP9P16Tests.Captured(9, other => { foreach (int exam in new[] { (int)other, 999999, 1 }) pages.Add(page(new Instruction().Instruction(exam, false)) + " " + page(new Evaluation(new Site()).Test(exam))); }, true);
            Assert.Equal(new[] { "TestList TestList", "TestList TestList", "View View" }, pages);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DORBETRA.Elrerio.Utility;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // The main site's report handlers and pages as a signed-in request runs them (the session and application state that
    // sign-in sets: company 1, the admin's identity and active session, the key code), on the seed's process 1 (person 5,
    // exam 1) and a second person's process.
    [Collection("SqlServer")]
    public class ReportHandlerTests
    {
        public ReportHandlerTests(SqlServerFixture fixture) { }

        // Each report of a process (process, exam, person in the query as {0}, {1}, {2}) for both persons, after each answered their
        // Cleaver exam: the name and birth date as written (the integral cover's age of it too), and the results (the yield, the
        // test's chart row with its yield and classification); the people list holds both. (A pdf's text lines are joined first.)
        [Theory]
        [InlineData("Reportes/ghReportes.ashx", "TR=COMPI&PP={0}", "nombre_persona={3}", "rendimiento=74.17")]
        [InlineData("Reportes/ghReportes.ashx", "TR=P1&IDE={1}&PP={0}&formato=pdf", "nombre_persona={3}", "clasificacion=Alto | eficiencia=87.5")]
        [InlineData("Reportes/ghReporteIntegral.ashx", "PP={0}&formato=pdf", "nombre_persona={3}", "rendimiento=87.50 | tipoReporte=P1", "edad={5}")]
        [InlineData("Reportes/ghListado.ashx", "company=1", "<td>{3}</td>", "<td>01/01/1990</td>")]
        [InlineData("Reportes/ghEntrevistaProfesional.ashx", "personProcesID={0}&personID={2}", "primer_nombre={4}", "fecha_nacimiento=01/01/1990")]
        public void Report_holds_the_person(string page, string query, string shown, string result, string age = "")
        {
            int years = DateTime.Today.Year - 1990;
            var people = new[] { new object[] { 1, 1, 5, "Elena Torres Vega", "Elena", years }, new object[] { 9001, 9001, 9001, "Mario Ruiz Soto", "Mario", years } };
            var texts = new List<string>();
            using (SqlServerFixture.KeepExam())
            using (SqlServerFixture.Keep("[PyxoomUser].[Cleaver_Resultados_Examen]", "id_persona_proceso", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, true))
            using (SecondPerson())
                foreach (var person in people)
                    texts.Add(Regex.Replace(Run(page, string.Format(query, person), null, person == people[0] ? () => { AnswerExam(1); AnswerExam(9001); } : (Action)null), "\\) '\n\\(", ""));
            for (int i = 0; i < people.Length; i++)
            {
                Assert.Contains(string.Format(shown, people[i]), texts[i]);
                Assert.Contains(result, texts[i]);
                Assert.Contains(string.Format(age, people[i]), texts[i]);
            }
        }

        // The COMPI report of a person evaluated on three competences, only the first one key (basic competences on, as company
        // 1 has them): its chart gives each competence its own key, and the report is written.
        [Fact]
        public void Report_of_three_competences_with_one_key_is_written()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Var_Competencias]", "id_var_competencia", 9002))
            using (SqlServerFixture.Keep("[ElrerioUser].[Modelo_Competencias]", "id_var_competencia", 9002))
            using (SqlServerFixture.Keep("[PyxoomUser].[Resultado_Competencia_Persona_Proceso]", "id_persona_proceso", 1))
            {
                Copy("[ElrerioUser].[Var_Competencias]", "id_var_competencia", 2, new Dictionary<string, object> { { "id_var_competencia", 9002 }, { "code", "TQ2" } });
                Copy("[ElrerioUser].[Modelo_Competencias]", "id_var_competencia", 2, new Dictionary<string, object> { { "id_var_competencia", 9002 } });
                Copy("[PyxoomUser].[Resultado_Competencia_Persona_Proceso]", "id_resultado_comp_persona", (int)SqlServerFixture.Sql("SELECT id_resultado_comp_persona FROM [PyxoomUser].[Resultado_Competencia_Persona_Proceso] WHERE id_persona_proceso = 1 AND id_var_competencia = 2").Rows[0][0],
                    new Dictionary<string, object> { { "id_resultado_comp_persona", null }, { "id_var_competencia", 9002 } });
                Assert.Contains("nombre_persona=Elena Torres Vega", Regex.Replace(Run("Reportes/ghReportes.ashx", "TR=COMPI&PP=1", null), "\\) '\n\\(", ""));
            }
        }

        // The documents shared with the admin (both processes' CV, shared through the model as the sharing control does), as a sheet;
        // asked with another user's id, still the signed-in admin's.
        [Theory]
        [InlineData("UsuarioId=1")]
        [InlineData("UsuarioId=2")]
        public void Shared_documents_list_the_person(string query)
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 1, true))
            using (SecondPerson())
            {
                new DORBETRA.Elrerio.Model.ModelTracking().SaveShareDocuments("1", "1|CV|1", "1,9001", 2, DateTime.Now.AddDays(1), 1);
                try
                {
                    string text = Run("Reportes/ghDocumentosCompartidos.ashx", query, null);
                    Assert.Contains("<td>Elena Torres Vega</td>", text);
                    Assert.Contains("<td>Mario Ruiz Soto</td>", text);
                }
                finally
                {
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Usuario_documentos] WHERE id_persona_Usuario IN (SELECT id_persona_Usuario FROM [ElrerioUser].[Persona_Usuario] WHERE id_usuario = 1)");
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Usuario] WHERE id_usuario = 1");
                }
            }
        }

        // The evaluation report of process 1, whose first competence has a development program of the company, lists that
        // program (main site and Helper).
        [Theory]
        [InlineData("Reportes/ghEvaluate.ashx")]
        [InlineData("Content/Reports/ghEvaluate.ashx")]
        public void Evaluation_report_lists_the_development_program(string page)
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Curso]", "id_curso", 900))
            using (SqlServerFixture.Keep("[ElrerioUser].[Resultado_Curso_Persona_Proceso]", "id_persona_proceso", 1))
            {
                DevelopmentProgram();
                string text = page.StartsWith("Content/") ? Helper.CaptureTests.InHelper<HelperHandler, string>(h => h.Run(page, "PP=1&formato=pdf"))
                    : Run(page, "PP=1&formato=pdf", null);
                Assert.Contains("cursoNombre=Mentoring", Regex.Replace(text, "\\) '\n\\(", ""));
            }
        }

        // A handler of the Helper, run in the Helper's application domain (its settings and its model alone).
        public class HelperHandler : MarshalByRefObject
        {
            public string Run(string page, string query) => ReportHandlerTests.Run(page, query, null);
        }

        // Company 1's program 900 given to process 1's first competence.
        internal static void DevelopmentProgram()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Curso] (id_curso, id_empresa, nombre_curso, bit_programa, fecha_registro) VALUES (900, 1, 'Mentoring', 1, @p0)", DateTime.Now);
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Resultado_Curso_Persona_Proceso] (id_persona_proceso, id_curso, id_var_competencia, id_nivel_organizacional, id_nivel_desarrollo, fecha_registro) " +
                "VALUES (1, 900, 1, 2, 1, @p0)", DateTime.Now);
        }

        // A linked document's template downloads as its file.
        [Fact]
        public void Template_downloads_its_file()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Documento_Vinculado]", "id_documento_vinculado", 1, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Documento_Vinculado] SET nombre_plantilla = 'cv.doc', plantilla = @p0 WHERE id_documento_vinculado = 1", Encoding.UTF8.GetBytes("plantilla CV"));
                Assert.Equal("plantilla CV", Run("Resources/Handlers/ghPlantilla.ashx", "DocumentID=1", null));
            }
        }

        // The image handlers write the image a page put in the session.
        [Theory]
        [InlineData("Resources/Handlers/Photo.ashx", "", "CANDIDATE_PHOTO")]
        [InlineData("Resources/Handlers/PersonalPhoto.ashx", "", "CANDIDATE_PHOTO_s16")]
        [InlineData("Resources/Handlers/CompanyLogo.ashx", "", "COMPANY_LOGO_RESIZEs16")]
        [InlineData("Resources/Handlers/Banners.ashx", "type=BANNER", "BANNERs16")]
        [InlineData("Resources/Handlers/PhotosEvents.ashx", "", "PHOTO_EVENTs16")]
        [InlineData("Resources/Handlers/PhotosNews.ashx", "", "PHOTO_NEWSs16")]
        [InlineData("Resources/Handlers/RavenImage.ashx", "posicion=3", "Raven3")]
        public void Image_handler_writes_the_session_image(string page, string query, string key)
        {
            Assert.Equal("image " + key, Run(page, query, null, () => HttpContext.Current.Session[key] = Encoding.UTF8.GetBytes("image " + key)));
        }

        // The Excel report pages (their markup's controls built here) over both processes, chosen as the people search does: put
        // in the user's temporary report tables, or named in the form; a test's results page of the process in the session.
        [Theory]
        [InlineData("Reportes/reporteExcelCompetencias.aspx", "companyID=1&language=0", 0)]
        [InlineData("Reportes/reporteExcelCompetenciasComparativo.aspx", "companyID=1&language=0", 0)]
        [InlineData("Reportes/reporteExcelEntrevista.aspx", "companyID=1&pp=1|1,9001|1", 0)]
        [InlineData("Reportes/reporteExcelPsicometriaCompetencias.aspx", "companyID=1&peopleSelected=1,9001", 0)]
        [InlineData("Reports/Result_Per_Test.aspx", "width=600", 1)]
        [InlineData("Reports/Result_Per_Test.aspx", "width=600", 9001)]
        public void Excel_page_holds_the_people(string page, string form, int process)
        {
            string text;
            using (SecondPerson())
                try
                {
                    text = Run(page, "", form, () =>
                    {
                        new DORBETRA.Elrerio.Model.ModelTracking().FillDataForComparativeReport(new List<string> { "1", "9001" }, page.Contains("Comparativo") ? "1" : "", 1, page.Contains("Comparativo"), 1);
                        HttpContext.Current.Session["PersonProcessIDs16"] = process;
                        HttpContext.Current.Session["CODEs16"] = "P1";
                    });
                }
                finally
                {
                    new DORBETRA.Elrerio.Model.ModelTracking().DeleteCandidatesData(1);
                }
            if (process != 9001) Assert.Contains("Elena Torres Vega", text);
            if (process != 1) Assert.Contains("Mario Ruiz Soto", text);
        }

        // The statistical competence report of company 1's processes (both persons), as pdf.
        [Fact]
        public void Statistical_report_holds_the_averages()
        {
            string text;
            using (SecondPerson())
                text = Run("Reportes/ghContratacion.ashx", "", "type=pdf&companyID=1&vacancyID=0&eventId=0&vacancyStatusID=0&levelID=0&personProcessStatusID=0&personID=0&beginRange=&endRange=" +
                    "&beginEvaluationDate=&endEvaluationDate=&jobPositionID=0&personName=0&carrerID=0&universityID=0&Alias=&culture=");
            Assert.Contains("muestra=2", text);
            Assert.Contains("competencia=Liderazgo", text);
        }

        // A second candidate, person 9001 (Mario Ruiz Soto), in process 9001 like process 1 (its competence results and indicators)
        // with exam 9001 of the Cleaver test still to answer, and the searchable copy of the name that the program keeps with the
        // SQLKeyCode key; removed at the end.
        internal static IDisposable SecondPerson()
        {
            Copy("[ElrerioUser].[Persona]", "id_persona", 5, new Dictionary<string, object> { { "id_persona", 9001 }, { "identificador_personal", "ID9001" },
                { "primer_nombre", Encryption.Encrypt("Mario") }, { "apellido_paterno", Encryption.Encrypt("Ruiz") }, { "apellido_materno", Encryption.Encrypt("Soto") } });
            Copy("[ElrerioUser].[Persona_Proceso]", "id_persona_proceso", 1, new Dictionary<string, object> { { "id_persona_proceso", 9001 }, { "id_persona", 9001 } });
            Copy("[PyxoomUser].[Resultado_Competencia_Persona_Proceso]", "id_persona_proceso", 1, new Dictionary<string, object> { { "id_resultado_comp_persona", null }, { "id_persona_proceso", 9001 } });
            Copy("[ElrerioUser].[Indicadores_Competencias]", "id_persona_proceso", 1, new Dictionary<string, object> { { "id_persona_proceso", 9001 } });
            Copy("[ElrerioUser].[Examen_persona]", "id_examen_persona", 1, new Dictionary<string, object> { { "id_examen_persona", 9001 }, { "completada", false }, { "calculado", false } });
            Copy("[ElrerioUser].[Persona_Proceso_Examen]", "id_persona_proceso", 1, new Dictionary<string, object> { { "id_persona_proceso", 9001 }, { "id_examen_persona", 9001 } });
            using (var context = new DORBETRA.Elrerio.Model.ElrerioDataContext())
                context.PersonaEncriptadaInsUpd(9001, "Mario", "Ruiz", "Soto", "01/01/1990", DORBETRA.Elrerio.Model.ModelBase.sDecrypt(ConfigurationManager.AppSettings["SQLKeyCode"]));
            return new Removal();
        }

        class Removal : IDisposable
        {
            public void Dispose()
            {
                foreach (var table in new[] { "[PyxoomUser].[Cleaver_Resultados_Examen]", "[ElrerioUser].[Resultado_Examen_Persona_Proceso]", "[ElrerioUser].[Indicadores]",
                    "[ElrerioUser].[Indicadores_Psicometria]", "[ElrerioUser].[Indicadores_Competencias]", "[PyxoomUser].[Resultado_Competencia_Persona_Proceso]",
                    "[PyxoomUser].[Historia_Persona_Proceso]", "[ElrerioUser].[Persona_Proceso_Examen]", "[ElrerioUser].[Resultado_Recomendacion_Persona_Proceso]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_persona_proceso = 9001");
                foreach (var table in new[] { "[ElrerioUser].[Respuestas_examen_persona]", "[ElrerioUser].[Examen_Seccion_Contestada]", "[ElrerioUser].[Examen_persona]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_examen_persona = 9001");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = 9001");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[PersonaEncriptada] WHERE id_persona = 9001");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona] WHERE id_persona = 9001");
            }
        }

        // Inserts copies of a table's rows where column = id, with the values given (a null value: the column left to its default).
        static void Copy(string table, string column, int id, Dictionary<string, object> values)
        {
            foreach (DataRow row in SqlServerFixture.Sql("SELECT * FROM " + table + " WHERE " + column + " = @p0", id).Rows)
            {
                var cols = row.Table.Columns.Cast<DataColumn>().Where(c => !values.ContainsKey(c.ColumnName) || values[c.ColumnName] != null)
                    .Select(c => new { name = c.ColumnName, value = values.ContainsKey(c.ColumnName) ? values[c.ColumnName] : row[c] }).Where(c => c.value != DBNull.Value).ToArray();
                SqlServerFixture.Sql("INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => "[" + c.name + "]")) + ") VALUES (" +
                    string.Join(", ", cols.Select((c, i) => "@p" + i)) + ")", cols.Select(c => c.value).ToArray());
            }
        }

        // The candidate answers exam 1 (Cleaver), or the second person's exam 9001, on its page, which closes and scores it.
        internal static void AnswerExam(int process)
        {
            var page = new InteractivePresenterTests.CleaverPage();
            InteractivePresenterTests.Exam(page);
            if (process != 1)
            {
                page["ExamID"] = 9001L;
                page["PersonProcessID"] = 9001;
            }
            page["Has_Comp"] = true;
            var presenter = new DORBETRA.Olympus.Presenters.Interactive.ExamFixAnswerPresenter(page.View);
            presenter.InitializeView(true);
            presenter.SaveAnswers(false);
        }

        // A request of the main site with the signed-in session (a POST of the form when given), or of the Helper's report
        // handlers (Content/..., which read no session), run by the class its markup names after the setup; what it answered, as text.
        internal static string Run(string page, string query, string form, Action setup = null)
        {
            var settings = new System.Collections.Specialized.NameValueCollection(ConfigurationManager.AppSettings);
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            bool main = !page.StartsWith("Content/");
            root = Path.Combine(root, main ? "ZalviTor/src/" : "DORBETRA.Elrerio.Helper/src/");
            AppDomain.CurrentDomain.SetData(".appPath", root);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            if (!main)   // EF takes the Helper's connection strings before the request's configuration stands in for them
                using (var entities = new DORBETRA.Elrerio.Helper.Models.Entities()) entities.Database.Connection.ToString();
            var request = new Request(page, query, form);
            var context = new HttpContext(request) { ApplicationInstance = new HttpApplication() };
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s16", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            foreach (string key in settings) ConfigurationManager.AppSettings[key] = settings[key];
            try
            {
                if (main)
                {
                    var security = new SecurityController();
                    context.Session["CURRENT_COMPANY_ID"] = 1;
                    context.Session["CURRENT_IDENTITY_s16"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
                    context.Session["Session.LanguageIDs16"] = 1;
                    context.Session["KEYCODE"] = security.EncryptionKeyCode;
                    context.Application["ActiveSessions"] = new Dictionary<int, string> { { 1, "s16" } };
                    context.Application["CURRENT_COMPANY_CONFIGURATION_1"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1,
                        ConfigurationParameters = security.GetConfigurationParameters(1, 1), ActionsCompany = security.GetActionsCompany(1) };
                }
                setup?.Invoke();
                string type = Regex.Match(File.ReadAllText(Path.Combine(root, page)), "(Class|Inherits)=\"([^\"]+)\"").Groups[2].Value;
                var handler = (IHttpHandler)Activator.CreateInstance((main ? typeof(ZalviTor.Reportes.ghReportes) : typeof(DORBETRA.Elrerio.Helper.Content.Reports.ghReportes)).Assembly.GetType(type, true));
                if (handler is Page)
                    Build((Page)handler, File.ReadAllText(Path.Combine(root, page)));
                handler.ProcessRequest(context);
                context.Response.Flush();
                return Encoding.UTF8.GetString(request.Output.ToArray());
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        // The page as its markup builds it (the markup is not compiled here): its form holding the controls its fields name, the
        // controls of a grid's item template made for each row, with the events the markup hands to the page's methods.
        static void Build(Page page, string markup)
        {
            var form = new HtmlForm { ID = "form1" };
            page.Controls.Add(form);
            foreach (var field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Where(f => typeof(Control).IsAssignableFrom(f.FieldType)))
            {
                var control = field.Name == "form1" ? form : (Control)Activator.CreateInstance(field.FieldType);
                if (control != form) form.Controls.Add(control);
                field.SetValue(page, control);
                var block = Regex.Match(markup, "<asp:(\\w+) [^>]*ID=\"" + field.Name + "\".*?</asp:\\1>", RegexOptions.Singleline).Value;
                var template = Regex.Match(block, "<ItemTemplate>(.*)</ItemTemplate>", RegexOptions.Singleline);
                if (template.Success && control is GridView)
                    ((GridView)control).Columns.Add(new TemplateField { ItemTemplate = new Template(page, template.Groups[1].Value) });
                Make(page, control, Regex.Match(markup, "<[^>]*ID=\"" + field.Name + "\"[^>]*>").Value);
            }
        }

        // A control of the markup's tag (asp:Name or a server table), named and with its events.
        static Control Make(Page page, Control control, string tag)
        {
            var name = Regex.Match(tag, "<(asp:(\\w+)|table)").Groups;
            control = control ?? (Control)Activator.CreateInstance(name[2].Success ? typeof(GridView).Assembly.GetType("System.Web.UI.WebControls." + name[2].Value) : typeof(HtmlTable));
            control.ID = Regex.Match(tag, " (?i:id)=\"(\\w+)\"").Groups[1].Value;
            foreach (Match on in Regex.Matches(tag, " On(\\w+)=\"(\\w+)\""))
            {
                var e = control.GetType().GetEvent(on.Groups[1].Value);
                e.AddEventHandler(control, Delegate.CreateDelegate(e.EventHandlerType, page, on.Groups[2].Value));
            }
            return control;
        }

        class Template : ITemplate
        {
            readonly Page page;
            readonly string markup;
            public Template(Page page, string markup) { this.page = page; this.markup = markup; }
            public void InstantiateIn(Control container)
            {
                foreach (Match tag in Regex.Matches(markup, "<(asp:\\w+|table) [^>]*>"))
                    container.Controls.Add(Make(page, null, tag.Value));
            }
        }

        class Request : SimpleWorkerRequest
        {
            public readonly MemoryStream Output = new MemoryStream();
            readonly byte[] body;
            public Request(string page, string query, string form) : base(page, query, TextWriter.Null) { body = form == null ? null : Encoding.UTF8.GetBytes(form); }
            public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
            public override string GetHttpVerbName() { return body == null ? "GET" : "POST"; }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override string GetKnownRequestHeader(int index)
            {
                if (body != null && index == HeaderContentType) return "application/x-www-form-urlencoded";
                if (body != null && index == HeaderContentLength) return body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }
        }
    }
}

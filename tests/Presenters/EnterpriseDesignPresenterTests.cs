/*
 * Drives the enterprise design, user, course, event, settings and template presenters against the
 * SQL Server test database through view proxies. Each test sets the view's inputs by member name,
 * builds a presenter (and initializes it for a first load, or raises an event on it), then checks
 * what the presenter put back on the view or wrote to the database. Company() gives the tests that
 * need a company the same configuration, and LicenceService() runs before the Users page so its
 * licence lookup gets an answer. Tests that add rows remove them in Keep scopes or finally blocks,
 * so nothing they add is left behind when an assertion fails. Some tests call private handlers of
 * the page classes by reflection, with no web server running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Application.EnterpriseDesign.TalentManagement;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Presenters.Security;
using DORBETRA.Olympus.Views.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.Classes;
using Presenter.EnterpriseDesign.Catalogs;
using Presenter.EnterpriseDesign.Configurations;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // Enterprise design and job position pages as they drive their presenters: seed user 1 (person 1, administrator) of
    // company 1, with the company's parameters as signing in reads them.
    [Collection("SqlServer")]
    public class EnterpriseDesignPresenterTests
    {
        /// <summary>
        /// Takes the collection's fixture only so xUnit creates it before these tests run; the
        /// tests use its static helpers, not the instance.
        /// </summary>
        public EnterpriseDesignPresenterTests(SqlServerFixture fixture) { }

        /// <summary>
        /// Company 1 is both the company and the one used for calculations, with its parameters and
        /// company actions read from the database on each call.
        /// </summary>
        static CompanyConfigurationData Company()
        {
            var security = new ModelSecurityManager();
            return new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1, ConfigurationParameters = security.GetConfigurationParameters(1, 1), ActionsCompany = security.GetActionsCompany(1) };
        }

        // The licence service the pages ask (build/services.sh starts it when nothing answers on its port).
        static void LicenceService()
        {
            // A connection that opens means something already listens on the licence port, so
            // nothing is started; a refused connection throws SocketException, which is swallowed
            // so the method goes on to start the service.
            try { new TcpClient("127.0.0.1", 8733).Close(); return; }
            catch (SocketException) { }
            // Walks up from the test binaries' directory to the first directory holding start.sh;
            // the trailing slash is trimmed because GetDirectoryName("/repo/tests/bin/") gives
            // "/repo/tests/bin", while the trimmed path gives "/repo/tests".
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            // Runs the script from that directory and waits for it to exit, so the test goes on
            // only after the start command has finished.
            Process.Start(new ProcessStartInfo("bash", "build/services.sh start") { WorkingDirectory = root, UseShellExecute = false }).WaitForExit();
        }

        // The Users page loads the company's seats by role, with the licence type's code that the page reads, and the licence
        // service's answer (no key: no users on the key), and saving a new user gives the page the account mail's data (address,
        // login, password, name, the sites' addresses).
        [Fact]
        public void Users_page_loads_and_saves_a_user_with_the_licence_services_answer()
        {
            LicenceService();
            // The highest user and person ids before the save are the cutoff: every user and
            // person above them is deleted in finally.
            int lastUser = (int)SqlServerFixture.Sql("SELECT MAX(id_usuario) FROM [ElrerioUser].[Usuario]").Rows[0][0];
            int lastPerson = (int)SqlServerFixture.Sql("SELECT MAX(id_persona) FROM [ElrerioUser].[Persona]").Rows[0][0];
            // Kept for the whole test because the new user is placed on contract 1.
            using (SqlServerFixture.Keep("[ElrerioUser].[Contratos_Usuarios]", "id_contrato", 1))
                try
                {
                    var page = new ViewProxy<IUsersView>();
                    page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
                    page["CurrentCompanyConfiguration"] = Company();
                    page["SelectedCompanies"] = 1;
                    // Built with false and then initialized, as in the other first-load tests; the
                    // tests that pass true skip Initialize and raise events instead.
                    new UsersPresenter(page.View, false).Initialize();
                    // Only the presence of the licence code column is checked, since that is the
                    // column the page reads by name.
                    Assert.Contains("codigoLicencia", ((DataTable)page["GetCompanyInformation"]).Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                    page["FirstName"] = "Lucía"; page["FirstLastName"] = "Ortega"; page["Email"] = "lucia@example.com"; page["Gender"] = "F";
                    page["PersonalIdentifier"] = "ID900"; page["UserType"] = 3; page["ContractID"] = 1;
                    // Raising SaveEmployee runs the presenter's save with the fields set above.
                    page.Raise("SaveEmployee");
                    // EmailData is one string split on bars; fields 1 and 2 hold the generated
                    // login and password and are not compared, so only fields 0, 3, 4 and 5 are
                    // checked.
                    string[] mail = ((string)page["EmailData"]).Split('|');
                    Assert.Equal(new[] { "lucia@example.com", "Lucía", "http://127.0.0.1:8081/Common/Login.aspx", "http://127.0.0.1:8082/Home/Login" }, new[] { mail[0], mail[3], mail[4], mail[5] });
                }
                finally
                {
                    // The user's links go before the Usuario rows, and Persona comes last, so no
                    // row still points at a user or person when that user or person is deleted.
                    foreach (var table in new[] { "[ElrerioUser].[Usuario_Tipo_Aviso]", "[ElrerioUser].[Usuario_Roles]", "[ElrerioUser].[Usuario]" })
                        SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_usuario > @p0", lastUser);
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona] WHERE id_persona > @p0", lastPerson);
                }
        }

        // The competence model page's first load lists company 1's model with its competences.
        [Fact]
        public void Competence_model_page_lists_the_models_competences()
        {
            var page = new ViewProxy<ICompetenceModelView>();
            page["CurrentCompanyConfiguration"] = Company();
            new CompetenceModelPresenter(page.View, false).Initialize();
            var competences = (DataTable)page["CompetencesBind"];
            // Each row becomes "model|competence", so the assertion checks both the count (two)
            // and the order in which the presenter binds them.
            Assert.Equal(new[] { "1|1", "1|2" }, competences.Rows.Cast<DataRow>().Select(r => r["id_modelo"] + "|" + r["id_var_competencia"]));
        }

        // The psychometric configuration of a level lists the tests of its norm equivalences with the weights of its configuration;
        // saved with another weight, the level's new configuration is what the page lists again.
        [Fact]
        public void Psychometric_configuration_of_a_level_lists_and_saves_its_tests()
        {
            var page = new ViewProxy<IConfiguration_Psychometrics>();
            page["CurrentCompanyConfiguration"] = Company();
            // Level 2 is the level whose configuration this test reads and rewrites.
            page["SelectedCompanies"] = 1; page["LevelOrgID"] = 2;
            // Built with true and given no Initialize; the test raises the search event itself.
            new ConfigurationPsychometricsPresenter(page.View, true);
            page.Raise("SetBaremosByLevelOrganizationalAndCompanyEvent");
            var tests = (DataTable)page["SetBaremosByLevelOrganizationalAndCompany"];
            // Single fails unless exactly one test row comes back for the level.
            DataRow test = tests.Rows.Cast<DataRow>().Single();
            // The values are compared as boxed objects, so the types must match the columns: 100m
            // is needed for the weight, because a boxed int 100 does not equal a boxed decimal
            // 100.
            Assert.Equal(new object[] { 1, true, 100m }, new[] { test["id_prueba"], test["activo"], test["peso"] });
            using (SqlServerFixture.Keep("[ElrerioUser].[Configuracion_Psi]", "id_configuracion_psi", 1, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Nivel_Configuracion_Psi]", "id_nivel_organizacional", 2))
            using (SqlServerFixture.Keep("[PyxoomUser].[Baremo_Equivalente_Nivel]", "id_nivel_organizacional", 2))
                try
                {
                    // Configuration 1 of company 1 for level 2, saved by person 1, with test 1 now
                    // weighted 80 instead of 100.
                    var config = new System.Collections.ArrayList { new ConfigPsicometrica { Id_Empresa = 1, Id_Config_Psi = 1, Id_Persona = 1, Fecha = DateTime.Now, Id_Nivel_Organizacional = 2 } };
                    var weights = new System.Collections.ArrayList { new ConfigTestPsychometric { PruebaID = 1, Peso = 80 } };
                    // The save handler is invoked with the configuration, the new weights, the
                    // listed tests and a copy of them, so the last two arguments are separate
                    // tables; it must return something other than 0.
                    Assert.NotEqual(0, ((Delegate)page["SaveConfigPsiEvent"]).DynamicInvoke(config, weights, tests, tests.Copy()));
                    // Listing again after the save shows what the level now holds, so the weight
                    // must read 80m.
                    page.Raise("SetBaremosByLevelOrganizationalAndCompanyEvent");
                    test = ((DataTable)page["SetBaremosByLevelOrganizationalAndCompany"]).Rows.Cast<DataRow>().Single();
                    Assert.Equal(new object[] { 1, true, 80m }, new[] { test["id_prueba"], test["activo"], test["peso"] });
                }
                finally
                {
                    // Configurations above 1 are the ones the save added; their level and test
                    // links are deleted before the configurations they refer to.
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Nivel_Configuracion_Psi] WHERE id_configuracion_psi > 1");
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Prueba_Configuracion_Psi] WHERE id_configuracion_psi > 1");
                    SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Configuracion_Psi] WHERE id_configuracion_psi > 1");
                }
        }

        // A new company's page (superadministrator) offers the competence model no company has yet.
        [Fact]
        public void New_company_page_offers_an_unassigned_model()
        {
            var page = new ViewProxy<ICompanyInformationView>();
            page["CurrentCompanyConfiguration"] = Company();
            new CompanyInformationPresenter(page.View, false).Initialize();
            // Only the dictionary's values (the model names) are compared, so exactly one model
            // must be offered.
            Assert.Equal(new[] { "Modelo base" }, ((Dictionary<string, string>)page["BindModels"]).Values);
        }

        // The job position page's first load shows the psychometric panel as the company's parameter says.
        [Fact]
        public void Job_position_first_load_reads_the_psychometric_panel_parameter()
        {
            var page = new ViewProxy<IJobPositionView>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = Company();
            new JobPositionPresenter(page.View, false).Initialize();
            // Comparing with the boxed true fails if the presenter left the member unset or set it
            // to anything but a bool true.
            Assert.Equal(true, page["ShowPsiPanel"]);
        }

        // The courses page's first load keeps company 1's organizational and development levels in its hidden fields; a course's
        // row then lists each organizational level once, and each of them each development level once.
        [Fact]
        public void Course_row_lists_each_level_once()
        {
            var view = new ViewProxy<IRegisterCoursesView>();
            view["CurrentCompanyConfiguration"] = Company();
            // Every course text field starts as an empty string, as on a blank form.
            foreach (var name in new[] { "CourseCode", "CourseName", "CourseDescription", "CourseProvider", "CourseContact", "CourseLink", "Sede" })
                view[name] = "";
            new RegisterCoursesPresenter(view.View, false).Initialize();
            // The page class is built outside any request; its two hidden fields are non-public
            // instance fields, so reflection gives them fresh controls before the handlers run.
            var page = new RegisterCourses();
            foreach (var name in new[] { "hdnCurrentOrgLevels", "hdnCurrentDevLevels" })
                typeof(RegisterCourses).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, new HiddenField());
            // The level data the presenter produced on load is handed to the page through its
            // public properties.
            page.OrganizationalLevelsData = (string)view["OrganizationalLevelsData"];
            page.DevelopmentLevelsData = (string)view["DevelopmentLevelsData"];
            // One fake course row: a repeater item holding the levels repeater, whose template
            // adds a development levels repeater to each level item so FindControl can reach it
            // below.
            var item = new RepeaterItem(0, ListItemType.Item);
            var levels = new Repeater { ID = "repLevels", ItemTemplate = new CompiledTemplateBuilder(c => c.Controls.Add(new Repeater { ID = "repDevelopmentLevels" })) };
            // Each level item's binding goes to the page's private handler, which fills that
            // item's inner development levels repeater.
            levels.ItemDataBound += (s, e) => typeof(RegisterCourses).GetMethod("repLevels_ItemDataBound", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { s, e });
            item.Controls.Add(levels);
            // The course row handler runs with a null sender and binds the levels repeater; each
            // level it binds raises the ItemDataBound wired above.
            typeof(RegisterCourses).GetMethod("repCourses_ItemDataBound", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, new RepeaterItemEventArgs(item) });
            var model = new ModelTalentManagement();
            // The expected counts come straight from the model: with 3 active organizational
            // levels and 2 development levels, the test expects 3 level items, each holding 2, so
            // a repeated level shows up as a larger count.
            Assert.Equal(model.GetOrganizationalLevelsActives(1).Count, levels.Items.Count);
            Assert.All(levels.Items.Cast<RepeaterItem>(), l => Assert.Equal(model.GetDevelopmentLevels(1).Count, ((Repeater)l.FindControl("repDevelopmentLevels")).Items.Count));
        }

        // Opening an event lists its recruiters (vacancy 1: person 2) by the names the people list gives them.
        [Fact]
        public void Event_lists_its_recruiters_by_name()
        {
            var page = new ViewProxy<IEventsControlView>();
            // This view takes its identity and company as CurrentUser and CurrentCompany, not the
            // member names the other views use.
            page["CurrentUser"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompany"] = Company();
            page["VacancyID"] = 1;
            new EventsControlPresenter(page.View, true);
            page.Raise("SearchPeople");
            DataRow recruiter = ((DataTable)page["AssociatedPeopleByVacancyIdBind"]).Rows[0];
            // The person id comes back as a string, so it is compared with "2" and not with the
            // number.
            Assert.Equal("2", recruiter["id_persona"]);
            // The name must equal the people list's entry under key "2", so both lists must name
            // the person the same way.
            Assert.Equal(new ModelEvents().GetPeopleForAssociating(1)["2"], recruiter["nombre_persona"]);
        }
    

        // The load from file, as its page runs it, of two candidates into the event of the owner "admin" (person 1), whose
        // recruiter id (900 here) is no person id: both saved, each process with its history row under that recruiter; the second
        // can't be renamed to the first's login.
        [Fact]
        public void Load_from_file_saves_two_candidates_with_their_history()
        {
            int lastUser = (int)SqlServerFixture.Sql("SELECT MAX(id_usuario) FROM [ElrerioUser].[Usuario]").Rows[0][0];
            int lastPerson = (int)SqlServerFixture.Sql("SELECT MAX(id_persona) FROM [ElrerioUser].[Persona]").Rows[0][0];
            // The recruiter row is inserted directly so the load finds a recruiter for the owner
            // on vacancy 1; finally deletes it by its id.
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Reclutador] (id_reclutador, id_persona, id_vacante, fecha_inicio, fecha_meta) VALUES (900, 1, 1, '2024-01-01', '9999-12-31')");
            try
            {
                var page = new ViewProxy<IUserLoadFromFileView>();
                page["CurrentCompanyConfiguration"] = Company();
                var presenter = new UserLoadFromFilePresenter(page.View);
                // The expiration days come from the presenter and are passed with each user, as
                // the page passes them.
                int days = presenter.GetDaysExpiration();
                // Each SaveUserCA call must answer "ok"; the two users differ only in login,
                // e-mail and identifier, and each login is reused for the other two.
                foreach (var name in new[] { "carga.uno", "carga.dos" })
                    Assert.Equal("ok", ((Delegate)page["SaveUserCA"]).DynamicInvoke(new UsersRegistration { UserName = name, Password = "Clave2024!", FirstName = "Ana",
                        FirstLastName = "Ruiz", Birthday = "01/01/1990", Gender = "F", Email = name + "@example.com", PersonalIdentifier = name,
                        CompanyNameToEvent = "Vacante de analista", JobPositionCode = "PUE1", UserOwner = "admin" }, days));
                // Joins history rows to the processes of persons created after the cutoff and
                // keeps those under recruiter 900; a count of two means one history row for each
                // loaded candidate.
                Assert.Equal(2, SqlServerFixture.Sql("SELECT h.id_historia_persona_proceso FROM [PyxoomUser].[Historia_Persona_Proceso] h JOIN [ElrerioUser].[Persona_Proceso] pp " +
                    "ON pp.id_persona_proceso = h.id_persona_proceso WHERE pp.id_persona > @p0 AND h.id_reclutador = 900", lastPerson).Rows.Count);
                // the second renamed to the first's login, with a password of its own: the login is taken
                Assert.Equal("User login not available", ((Delegate)page["UpdUserCA"]).DynamicInvoke(new UsersRegistration { OldUserName = "carga.dos", OldPassword = "Clave2024!",
                    UserName = "carga.uno", Password = "Otra2024!", FirstName = "Ana", FirstLastName = "Ruiz", Birthday = "01/01/1990", Gender = "F", Email = "carga.dos@example.com",
                    PersonalIdentifier = "carga.dos" }));
            }
            finally   // the candidates, their accounts, processes, exams and history, and the recruiter removed
            {
                // Selects every process of the new persons; @p0 is the person cutoff in each
                // statement that uses it.
                const string processes = "id_persona_proceso IN (SELECT id_persona_proceso FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona > @p0)";
                // The process's child rows go first, then the exam rows, processes, accounts,
                // persons and finally the recruiter, each before the rows it refers to.
                foreach (var table in new[] { "[ElrerioUser].[Persona_Proceso_Examen]", "[PyxoomUser].[Historia_Persona_Proceso]", "[ElrerioUser].[Persona_Proceso_Bilingue]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE " + processes, lastPerson);
                // Deletes every exam row that no process links to any more, which includes those
                // of the deleted processes.
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Examen_persona] WHERE id_examen_persona NOT IN (SELECT id_examen_persona FROM [ElrerioUser].[Persona_Proceso_Examen])");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona > @p0", lastPerson);
                foreach (var table in new[] { "[ElrerioUser].[Usuario_Roles]", "[ElrerioUser].[Usuario]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_usuario > @p0", lastUser);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona] WHERE id_persona > @p0", lastPerson);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Reclutador] WHERE id_reclutador = 900");
            }
        }

        // The load page's example file, read as its upload reads a file (.csv, fields split on commas), gives users to create
        // with their login, e-mail and owner in place.
        [Fact]
        public void Load_from_file_example_reads_as_users_to_create()
        {
            // The response writes into a StringWriter, so the file the page sends can be read back
            // as text.
            var output = new StringWriter();
            var response = new System.Web.HttpResponse(output);
            using (InteractivePresenterTests.Request())
            {
                // A context built on that response becomes the current one, so the handler's
                // output goes into the writer.
                System.Web.HttpContext.Current = new System.Web.HttpContext(new System.Web.HttpRequest("", "http://127.0.0.1/", ""), response);
                var page = new DORBETRA.Olympus.Application.EnterpriseDesign.UserLoadFromFile();
                // SetContext is non-public on Page, so reflection attaches the context to a page
                // that never runs in a request pipeline.
                typeof(Page).GetMethod("SetContext", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { System.Web.HttpContext.Current });   // as Mono's request sets it
                // The example file button's handler is called directly, with a null sender and
                // null arguments.
                page.GetType().GetMethod("CreateExampleFile_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, null });
                // Each output line is split on commas and parsed by the page's own method, with i
                // + 1 so the first line is numbered 1.
                var users = output.ToString().Split('\n').Select((line, i) =>
                    (UsersRegistration)page.GetType().GetMethod("ReformatValuesUser", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { line.Split(','), i + 1 })).ToList();

                // Four users from the split means the output has exactly four lines, with no
                // header and no empty line after the last.
                Assert.Equal(new[] { "usuarioA", "usuarioB", "usuarioC", "usuarioD" }, users.Select(u => u.UserName));
                // Empty old login and password are what a user to create carries; the mail is the
                // login followed by the example domain, and the owner is admin.
                Assert.All(users, u => Assert.Equal(new[] { "", "", u.UserName + "@cliente.example", "admin" }, new[] { u.OldUserName, u.OldPassword, u.Email, u.UserOwner }));
                // The attachment name in the content-disposition header must end in .csv.
                Assert.EndsWith(".csv", response.Headers["content-disposition"]);
            }
        }

        // The general settings page's first load hands it the company's parameters it reads by name; a welcome message saved in
        // Spanish is what the page reads back.
        [Fact]
        public void General_settings_load_the_parameters_and_save_the_welcome_message()
        {
            var page = new ViewProxy<IGeneralSettingsView>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = Company();
            // Language 1 is the language the messages are later saved and read in.
            page["SelectedCompanies"] = 1; page["LanguageID"] = 1;
            var presenter = new GeneralSettingsPresenter(page.View, false);
            presenter.Initialize();
            // SetInformation receives an object array whose first element is the parameters list.
            var parameters = (List<Lista_Parametros>)((object[])page["SetInformation"])[0];
            // Each named parameter must be present and have a value; Find returns null for a
            // missing name, so reading valor throws and the test fails in that case too.
            Assert.All(new[] { "Prox_revision_Perfiles", "expiracion_interactive", "competencia_basica", "cuenta_correo_unificado", "bit_evidencia_obligatoria", "interactive_bienvenida" },
                name => Assert.NotNull(parameters.Find(p => p.nombre == name).valor));
            // Three nested Keep scopes around the save, disposed in reverse order when the block
            // ends.
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9203, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9205, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9207, true))
            {
                page["Mensaje_Bienvenida"] = "Hola"; page["Mensaje_Instrucciones"] = "Lea"; page["Mensaje_Salida"] = "Adiós";
                ((Delegate)page["SaveMessage"]).DynamicInvoke(1);
                // SetMessages(1) reads back language 1's texts, so the saved welcome must appear
                // there.
                presenter.SetMessages(1);
                var messages = (List<Lista_Parametros>)page["SetInformationMessages"];
                Assert.Equal("Hola", messages.Find(p => p.nombre == "interactive_bienvenida").valor);
                // Language 2's welcome still reads the English seed text, which shows the save
                // changed only language 1.
                presenter.SetMessages(2);
                Assert.Equal("Welcome to your tests", ((List<Lista_Parametros>)page["SetInformationMessages"]).Find(p => p.nombre == "interactive_bienvenida").valor);
            }
        }
    

        // A technical course saved with a course type keeps it, and its row in the page's grid hands that type to the edit form
        // (the row's click script), as it hands the position and the provider.
        [Fact]
        public void Technical_course_keeps_its_type_and_its_row_hands_it_to_the_edit_form()
        {
            // Course type 900 is inserted for company 1 so the new course has a type to keep;
            // finally deletes it.
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Tipo_Curso] (id_tipo_curso, nombre_tipo, bit_activo, id_empresa) VALUES (900, 'Taller', 1, 1)");
            try
            {
                var page = new ViewProxy<IRegisterTechnicalCoursesView>();
                page["CurrentCompanyConfiguration"] = Company();
                // Position 1 with type 900; the provider is the only non-empty text, which makes
                // the click script's arguments easy to check.
                page["JobPositionID"] = 1; page["CourseTypeId"] = 900;
                page["Provider"] = "Capacita"; page["Sede"] = ""; page["Contact"] = ""; page["Link"] = "";
                new RegisterTechnicalCoursesPresenter(page.View, true);
                // The save handler takes the course name and must return the boxed true.
                Assert.Equal(true, ((Delegate)page["SaveTehcnicalCourses"]).DynamicInvoke("Excel avanzado"));
                page.Raise("GetTechnicalCoursesEvent");
                // RowFilter narrows the grid's data to the course just saved, so rows[0] is that
                // course whatever else the grid holds.
                var rows = ((DataTable)page["TechnicalCoursesBind"]).DefaultView;
                rows.RowFilter = "nombre_curso = 'Excel avanzado'";
                // A grid row is built around that row as its DataItem, with a label whose ID
                // matches the one the handler writes the click script to.
                var row = new GridViewRow(0, 0, DataControlRowType.DataRow, DataControlRowState.Normal) { DataItem = rows[0] };
                var label = new Label { ID = "lblCurso" };
                row.Cells.Add(new TableCell());
                row.Cells[0].Controls.Add(label);
                // The grid's private row handler runs on a fresh page instance with a null sender.
                typeof(DORBETRA.Olympus.Application.EnterpriseDesign.RegisterTechnicalCourses).GetMethod("gdvCourses_onRowDataBound", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(new DORBETRA.Olympus.Application.EnterpriseDesign.RegisterTechnicalCourses(), new object[] { null, new GridViewRowEventArgs(row) });
                // The script ends with the provider, the three empty text fields and then the type
                // id, so a lost course type shows as a different last argument.
                Assert.EndsWith(", 'Capacita', '', '', '', 900);", label.Attributes["onclick"]);
            }
            finally
            {
                // The course is deleted first, then its type.
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Curso_Tecnico] WHERE nombre_curso = 'Excel avanzado'");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Tipo_Curso] WHERE id_tipo_curso = 900");
            }
        }

        // The mail template page shows the new candidates' template; saved, it becomes the company's stored template text.
        [Fact]
        public void Mail_template_loads_and_saves_the_new_candidates_template()
        {
            var page = new ViewProxy<IMailTemplateView>();
            page["CurrentCompanyConfiguration"] = Company();
            // Language 1 is the language whose template is loaded and saved.
            page["LanguageID"] = 1;
            new MailTemplatePresenter(page.View, false).Initialize();
            // The new candidates' template must read as its seed text before anything is saved.
            Assert.Equal("Bienvenido", ((List<Lista_Parametros>)page["LoadTemplates"]).Find(p => p.nombre == "mail_candidato_nuevo").valor);
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9211, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Empresa_Parametros_Empresa]", "id_parametro", 10, true))
            {
                page["Template_Nuevos_Usuarios"] = "Bienvenido, {0}";
                // Raising the save event stores the template set on the view just above.
                page.Raise("SaveTemplateCandidate");
                // The stored text is read straight from the table and decrypted with the model, so
                // the check is on what was stored, not on what the page shows.
                string text = (string)SqlServerFixture.Sql("SELECT texto FROM [ElrerioUser].[Texto_idioma] WHERE id_texto_idioma = 9211").Rows[0][0];
                Assert.Equal("Bienvenido, {0}", new ModelEnterpriseDesign().Decrypt(text));
            }
        }
    }
}

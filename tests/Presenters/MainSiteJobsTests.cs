using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Application.Interview;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Presenters.Consultancy;
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.Consultancy;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // Main site pages not tried before with new input, driving their presenters (or running their code-behind's own code) as
    // seed user 1 (person 1, administrator) of company 1; vacancy 1 has the candidate's process 1 (person 5).
    [Collection("SqlServer")]
    public class MainSiteJobsTests
    {
        public MainSiteJobsTests(SqlServerFixture fixture) { }

        static ViewProxy<T> Page<T>() where T : class => ProcessTrackingPresenterTests.Page<T>();

        // Editing a vacancy saves its alias, status, responsible and head, and the two interviewers added to the page's list;
        // opened again, the vacancy shows them all. An interviewer with an interview of the vacancy's candidate can't be removed.
        [Fact]
        public void Vacancy_information_saves_the_edit_and_its_interviewers()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Vacante]", "id_vacante", 1, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Entrevistador]", "id_vacante", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona_Proceso_Entrevista]", "id_persona_proceso", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Entrevista]", "id_persona", 3))
            {
                var page = Page<IVacancyInformationView>();
                page["VacancyID"] = 1;
                page.On["InterviewersInformationBind"] = table => page["InterviewersDataSource"] = table;
                new VacancyInformationPresenter(page.View, false).Initialize();
                page.Raise("SearchInterviewersHeads");
                var interviewers = ((DataTable)page["InterviewersDataSource"]).Copy();
                interviewers.Rows.Add("2", "Bruno", true); interviewers.Rows.Add("3", "Carla", true);
                page["InterviewersDataSource"] = interviewers;
                page["VacancyStatusID"] = 2; page["GeneralResponsibleID"] = 1; page["VacancyHeadID"] = (int?)2; page["VacancyAlias"] = "Analista senior";
                page.Raise("SaveHandler");

                var again = Page<IVacancyInformationView>();
                again["VacancyID"] = 1;
                new VacancyInformationPresenter(again.View, false).Initialize();
                DataRow vacancy = ((DataTable)again["VacancyInformationSource"]).Rows[0];
                Assert.Equal(new object[] { "Analista senior", 2, 1, 2 }, new[] { vacancy["descripcion_vacante"], vacancy["id_estatus"], vacancy["id_responsable"], vacancy["id_jefe_vacante"] });
                again.Raise("SearchInterviewersHeads");
                Assert.Equal(new[] { 2, 3 }, ((DataTable)again["InterviewersInformationBind"]).Rows.Cast<DataRow>().Select(r => (int)r["id_persona"]));
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Entrevista] (id_persona, fecha_creacion, fecha_programada, bit_invalido, bit_activo, bit_dashboard) VALUES (3, @p0, @p0, 0, 1, 0)", DateTime.Today);
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso_Entrevista] (id_persona_proceso, id_entrevista, fecha_registro) SELECT 1, MAX(id_entrevista), @p0 FROM [ElrerioUser].[Entrevista]", DateTime.Today);
                foreach (int interviewer in new[] { 2, 3 })
                {
                    again["Entrevistador"] = interviewer;
                    again.Raise("InterviewerCanBeDeletedEvent");
                    Assert.Equal(interviewer == 2, again["InterviewerCanBeDeleted"]);
                }
            }
        }

        // The general settings let the vacancy's responsible and recruiter share (the codes the Candidates page shows its share
        // button for); the Candidates page shares two candidates' curricula with two users who had no notice yet (the share
        // control lists the company's users and the documents by group); each finds both candidates on the shared documents
        // page. Sharing with no user chosen shares nothing.
        [Fact]
        public void Candidates_share_the_curriculum_that_the_shared_documents_page_shows()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Configuracion_Compartir_Documentos]", "id_empresa", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 2, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Usuario]", "id_usuario", 3, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Notificacion_Documento]", "id_usuario", 2))
            using (SqlServerFixture.Keep("[ElrerioUser].[Notificacion_Documento]", "id_usuario", 3))
            try
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Notificacion_Documento] WHERE id_usuario IN (2, 3)");
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Persona_Proceso] (id_persona_proceso, id_persona, id_puesto, id_vacante, id_reclutador, id_estatus_persona, id_estatus_proceso, fecha_registro, envio_datos, bit_contado, bit_recordado) VALUES (2, 4, 1, 1, 1, 1, 1, '2024-01-02', 0, 0, 0)");
                var settings = Page<IGeneralSettingsView>();
                settings["SharedDocumentsRol"] = "RGV.True.Responsable general de vacante|RV.True.Reclutador de vacante";
                new GeneralSettingsPresenter(settings.View, true);
                settings.Raise("SaveSharedDocumentosRol");
                Assert.Equal("RGV|RV", new ModelTracking().GetpermissionShareDocuments(1));

                var share = new ViewProxy<IShareDocuments>();
                share["CompanyID"] = 1; share["CurrenUserId"] = 1; share["VacanteId"] = 1;
                new ShareDocumentsPresenter(share.View, false).Initialize();
                Assert.Equal("Currículum vítae", ((Dictionary<string, string>)share["LoadShareDocumentsBind"])["1|CV|CV"]);
                Assert.Contains("3", ((Dictionary<string, string>)share["SharePeopleDocumentsBind"]).Keys);
                share["arrayIdCandidates"] = "1,2"; share["arrayIdDocuments"] = "1|CV|CV,"; share["FechaVigencia"] = DateTime.Today.AddDays(30);
                share["arrayIdUser"] = "";
                share.Raise("SaveShareDocumets");
                Assert.Equal(0, SqlServerFixture.Sql("SELECT * FROM [ElrerioUser].[Persona_Usuario] WHERE id_usuario_comparte = 1").Rows.Count);
                share["arrayIdUser"] = "2,3";
                share.Raise("SaveShareDocumets");

                foreach (int user in new[] { 2, 3 })
                {
                    var page = Page<ISharedDocumentsView>();
                    page["CurrentIdentity"] = new DorbetraIdentity { UserID = user, Id_Persona = user, Codigo_Rol = "CN" };
                    new SharedDocumentsViewPresenter(page.View, false).Initialize();
                    var bound = (object[])page["SharedDocumentsBind"];
                    Assert.Equal("Analista de Recursos Humanos", ((Dictionary<int, string>)bound[0])[1]);
                    Assert.Equal(new[] { "4,Currículum vítae", "5,Currículum vítae" }, ((DataTable)bound[1]).Rows.Cast<DataRow>().Select(r => (string)r["curriculum"]).OrderBy(c => c));
                }
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Usuario_documentos] WHERE id_persona_Usuario IN (SELECT id_persona_Usuario FROM [ElrerioUser].[Persona_Usuario] WHERE id_usuario_comparte = 1)");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Usuario] WHERE id_usuario_comparte = 1");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Persona_Proceso] WHERE id_persona_proceso = 2");
            }
        }

        // The interview questionnaire of a competence holds its key element's two questions with the complementary one and the
        // evidence grades; a competence without questions gives no question (the page answers that the report could not be made).
        [Fact]
        public void Interview_questionnaire_holds_the_competences_questions()
        {
            SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Elemento_Clave] (id_empresa, id_var_competencia, descripcion, bit_activo) VALUES (1, 2, 'Escucha', 1)");
            int element = (int)SqlServerFixture.Sql("SELECT MAX(id_elemento_clave) FROM [ElrerioUser].[Elemento_Clave]").Rows[0][0];
            try
            {
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Pregunta_Central] (id_elemento_clave, pregunta_larga, pregunta_corta, bit_activo) VALUES (@p0, 'Cuénteme de una vez que escuchó a un cliente', '¿Escucha?', 1)", element);
                int first = (int)SqlServerFixture.Sql("SELECT MAX(id_pregunta_central) FROM [ElrerioUser].[Pregunta_Central]").Rows[0][0];
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Pregunta_Central] (id_elemento_clave, pregunta_larga, pregunta_corta, bit_activo) VALUES (@p0, 'Describa un desacuerdo con su equipo', '¿Desacuerdo?', 1)", element);
                SqlServerFixture.Sql("INSERT INTO [ElrerioUser].[Pregunta_Complementaria] (id_pregunta_central, pregunta_complementaria) VALUES (@p0, '¿Qué resultado tuvo?')", first);

                var form = Interview_Questionnaire.GetFormatoEntrevista(2, false);
                Assert.Equal(new[] { "¿Desacuerdo?", "¿Escucha?" }, form.Preguntas.Rows.Cast<DataRow>().Select(r => r["pregunta_corta"].ToString()).OrderBy(q => q));
                Assert.Equal("¿Qué resultado tuvo?", form.Pregunta_Complementaria.Rows.Cast<DataRow>().Single()["pregunta_complementaria"]);
                Assert.Equal("Sobresaliente", form.Grado_Evidencia.Rows[0]["Grado5"]);
                Assert.Equal(0, Interview_Questionnaire.GetFormatoEntrevista(1, true).Preguntas.Rows.Count);
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Pregunta_Complementaria] WHERE id_pregunta_central IN (SELECT id_pregunta_central FROM [ElrerioUser].[Pregunta_Central] WHERE id_elemento_clave = @p0)", element);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Pregunta_Central] WHERE id_elemento_clave = @p0", element);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Elemento_Clave] WHERE id_elemento_clave = @p0", element);
            }
        }

        // A company added to the corporate group (the site's culture, es-MX, reads its day-first contract dates) is listed, and
        // the page has its new administrator's account for the mail, with the signed-in person's address (copied) and the
        // corporate company's sign-in address.
        [Fact]
        public void Companies_admon_adds_a_company_with_its_administrator()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-MX");
            using (SqlServerFixture.Keep("[ElrerioUser].[Corporativo]", "id_empresa", 1))
            try
            {
                var page = Page<ICompaniesAdmonView>();
                page["companyName"] = ""; page["contractDataForUpdate"] = "";
                new CompaniesAdmonPresenter(page.View, false).Initialize();
                page["subCompanyName"] = "Filial Norte"; page["adminName"] = "Laura"; page["adminMiddleName"] = ""; page["adminLastName"] = "Soto"; page["adminSLastName"] = "Rey";
                page["adminEmail"] = "laura@example.com"; page["undefinedPeriod"] = true; page["subStructureId"] = (int?)1;
                page["faUsers"] = "2"; page["spUsers"] = "1"; page["cnUsers"] = "1";
                page.Raise("SaveCompany");
                Assert.Contains("Filial Norte", ((DataTable)page["bindCompanies"]).Rows.Cast<DataRow>().Select(r => r["nombre"]));
                DataRow admin = ((DataTable)page["dataTableUsers"]).Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "FA", "Laura" + admin["id_persona"], "admin@example.com", "http://127.0.0.1:8081/Common/Login.aspx" },
                    new[] { admin["codigo"], admin["login"], admin["correo_administrador"], admin["ubicacion"] });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                foreach (string sql in new[] {
                    "DELETE FROM [ElrerioUser].[Corporativo_Empresa] WHERE id_empresa IN (SELECT id_empresa FROM [ElrerioUser].[Empresa] WHERE nombre = 'Filial Norte')",
                    "DELETE FROM [ElrerioUser].[Usuario_Roles] WHERE id_usuario IN (SELECT u.id_usuario FROM [ElrerioUser].[Usuario] u JOIN [ElrerioUser].[Empresa] e ON e.id_empresa = u.id_empresa WHERE e.nombre = 'Filial Norte')",
                    "DELETE FROM [ElrerioUser].[Usuario] WHERE id_empresa IN (SELECT id_empresa FROM [ElrerioUser].[Empresa] WHERE nombre = 'Filial Norte')",
                    "DELETE FROM [ElrerioUser].[Persona] WHERE id_empresa IN (SELECT id_empresa FROM [ElrerioUser].[Empresa] WHERE nombre = 'Filial Norte')",
                    "DELETE FROM [ElrerioUser].[Contratos_Usuarios] WHERE id_contrato IN (SELECT c.id_contrato FROM [ElrerioUser].[Contratos] c JOIN [ElrerioUser].[Empresa] e ON e.id_empresa = c.id_empresa WHERE e.nombre = 'Filial Norte')",
                    "DELETE FROM [ElrerioUser].[Contratos] WHERE id_empresa IN (SELECT id_empresa FROM [ElrerioUser].[Empresa] WHERE nombre = 'Filial Norte')",
                    "DELETE FROM [ElrerioUser].[Empresa] WHERE nombre = 'Filial Norte'" })
                    SqlServerFixture.Sql(sql);
            }
        }

        // Two job groups of one's own are saved and listed; a third with a name already taken is refused by the page's check.
        [Fact]
        public void Job_groups_are_saved_and_a_taken_name_is_refused()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Grupo_Puestos]", "id_empresa", 1))
            {
                var page = Page<IJobGroup>();
                var presenter = new JobGroupPresenter(page.View, false);
                presenter.Initialize();
                page["Active"] = true;
                foreach (string name in new[] { "Ventas", "Operaciones" })
                {
                    Assert.True(presenter.ValidateJobGroupName(name));
                    page["Name"] = name;
                    page.Raise("JobGroupSave");
                }
                Assert.False(presenter.ValidateJobGroupName("Ventas"));
                page.Raise("JobGroupSearch");
                Assert.Equal(new[] { "Operaciones", "Ventas" }, ((DataTable)page["JobGroupListBind"]).Rows.Cast<DataRow>().Select(r => r["nombre"].ToString()).OrderBy(n => n));
            }
        }

        // An element of the administrative tree and a child of it are saved and listed; the element with a child can't be
        // deleted, the child and then the element can.
        [Fact]
        public void Tree_elements_are_saved_and_deleted_children_first()
        {
            var page = Page<IAdministrative_Unit_Element>();
            page["SelectedCompany"] = ""; page["Active"] = true;
            new TreeElementsPresenter(page.View, false).Initialize();
            Func<string, int> idOf = name => (int)((DataTable)page["AdministrativeUnitElementListBind"]).Rows.Cast<DataRow>().Single(r => (string)r["nombre"] == name)["id_elemento_ua"];
            try
            {
                page["Name"] = "Ventas"; page["AUEParentID"] = 1;
                page.Raise("AdministrativeUnitElementSave");
                page.Raise("AdministrativeUnitElementSearch");
                page["Name"] = "Ventas Norte"; page["AUEParentID"] = idOf("Ventas");
                page.Raise("AdministrativeUnitElementSave");
                page.Raise("AdministrativeUnitElementSearch");
                foreach (var step in new[] { Tuple.Create("Ventas", false), Tuple.Create("Ventas Norte", true), Tuple.Create("Ventas", true) })
                {
                    page["AUEID"] = idOf(step.Item1);
                    page.Raise("AdministrativeUnitElementDelete");
                    Assert.Equal(step.Item2, page["Deleted"]);
                    page.Raise("AdministrativeUnitElementSearch");
                }
            }
            finally { SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Elemento_Unidad_Administrativa] WHERE nombre IN ('Ventas Norte', 'Ventas')"); }
        }

        // An element of the tree renamed by another user keeps who made it, and when, and gets the date of the change.
        [Fact]
        public void Tree_element_renamed_keeps_its_creator()
        {
            var page = Page<IAdministrative_Unit_Element>();
            page["SelectedCompany"] = ""; page["Active"] = true;
            new TreeElementsPresenter(page.View, false).Initialize();
            try
            {
                page["AUEID"] = 0; page["Name"] = "Ventas"; page["AUEParentID"] = 1;
                page.Raise("AdministrativeUnitElementSave");
                int id = (int)SqlServerFixture.Sql("SELECT id_elemento_ua FROM [ElrerioUser].[Elemento_Unidad_Administrativa] WHERE nombre = 'Ventas'").Rows[0][0];
                page["CurrentIdentity"] = new DorbetraIdentity { UserID = 2, Id_Persona = 2, Codigo_Rol = "FA" };
                page["AUEID"] = id; page["Name"] = "Ventas Sur";
                page.Raise("AdministrativeUnitElementSave");
                DataRow row = SqlServerFixture.Sql("SELECT nombre, id_persona_crea, fecha_modificacion FROM [ElrerioUser].[Elemento_Unidad_Administrativa] WHERE id_elemento_ua = @p0", id).Rows[0];
                Assert.Equal(new object[] { "Ventas Sur", 1, false }, new[] { row["nombre"], row["id_persona_crea"], row.IsNull("fecha_modificacion") });
            }
            finally { SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Elemento_Unidad_Administrativa] WHERE nombre IN ('Ventas Sur', 'Ventas')"); }
        }

        // A linked document of one's own is saved (its name as a new text) and listed in the linked documents group; the same
        // code again is found as existing, as the page checks before saving; a search by part of its code lists it alone.
        [Fact]
        public void Linked_document_is_saved_and_its_code_found_again()
        {
            var page = Page<ILinkedDocuments>();
            page["MaxRowsByPage"] = 10; page["CurrentPage"] = 1; page["LinkedCode"] = ""; page["LinkedDocument_Name"] = "";
            var presenter = new LinkedDocumentsPresenter(page.View, false);
            presenter.Initialize();
            page["LinkedCode"] = "INE"; page["LinkedDocument_Name"] = "Identificación oficial"; page["ShowInteractive"] = true;
            Assert.False(presenter.ExistsLinkedDocument());
            page.Raise("SaveLinkedDocument");
            try
            {
                Assert.True(presenter.ExistsLinkedDocument());
                page["LinkedCode"] = ""; page["LinkedDocument_Name"] = ""; page["ShowInteractive"] = false;
                page.Raise("SearchLinkedDocument");
                DataRow saved = ((DataTable)page["LinkedDocumentsBind"]).Rows.Cast<DataRow>().Single(r => (string)r["codigo"] == "INE");
                Assert.Equal(new object[] { "Identificación oficial", 1 }, new[] { saved["nombre_documento"], saved["id_tipo_documento"] });
                page["LinkedCode"] = "in";
                page.Raise("SearchLinkedDocument");
                Assert.Equal(new object[] { "INE" }, ((DataTable)page["LinkedDocumentsBind"]).Rows.Cast<DataRow>().Select(r => r["codigo"]));
            }
            finally
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Texto_idioma] WHERE id_texto = (SELECT id_texto FROM [ElrerioUser].[Documento_Vinculado] WHERE codigo = 'INE')");
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Documento_Vinculado] WHERE codigo = 'INE'");
            }
        }

        // A page change of the linked documents repeats the search of a name and a code with commas.
        [Fact]
        public void Linked_documents_page_change_repeats_names_with_commas()
        {
            var page = Page<ILinkedDocuments>();
            page["MaxRowsByPage"] = 10; page["CurrentPage"] = 1; page["LinkedCode"] = "INE,1"; page["LinkedDocument_Name"] = "Acta, de nacimiento";
            var presenter = new LinkedDocumentsPresenter(page.View, false);
            page.Raise("SearchLinkedDocument");
            var found = ((DataTable)page["LinkedDocumentsBind"]).Rows.Cast<DataRow>().Select(r => r["codigo"]).ToList();
            page["LinkedCode"] = ""; page["LinkedDocument_Name"] = "";
            presenter.SearchLinkedDocumentsByPage();
            Assert.Equal(found, ((DataTable)page["LinkedDocumentsBind"]).Rows.Cast<DataRow>().Select(r => r["codigo"]));
        }

        // The advisement page lists the model's active competences, the organizational and development levels and the
        // recommendations of each; two texts of one's own saved are what it lists again.
        [Fact]
        public void Advisements_are_listed_and_saved()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Recomendacion_Desarrollo]", "id_recomendacion", 1, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Recomendacion_Desarrollo]", "id_recomendacion", 2, true))
            {
                var page = Page<IAdvisementView>();
                page["SelectedCompanies"] = 1;
                new AdvisementPresenter(page.View, false);
                page.Raise("GetAdvisementsTexts");
                Assert.Equal("1,Básico|2,Avanzado", page["DevelopmentLevelsData"]);
                Assert.Equal(2, page["CompetencesData"].ToString().Split('|').Length);
                page["AdvisementsToSave"] = "1|Asigne un mentor|Busque un mentor||2|Dé un curso|Tome un curso";
                page.Raise("SaveAdvisements");
                page.Raise("GetAdvisementsTexts");
                string[] advisements = page["AdvisementsData"].ToString().Split('|');
                Assert.Equal(12, advisements.Length);
                Assert.Contains("1_1_1_1_Asigne un mentor_Busque un mentor", advisements);
                Assert.Contains("1_1_2_2_Dé un curso_Tome un curso", advisements);
            }
        }

        // The assessments page finds a person by part of the name (stored encrypted) and shows the name; a name no one has
        // finds nobody.
        [Theory]
        [InlineData("Torres", 1)]
        [InlineData("Zamora", 0)]
        public void Assessments_find_people_by_name(string name, int expected)
        {
            var page = Page<IAssessmentsView>();
            page["PersonName"] = name;
            new AssessmentsPresenter(page.View, false).Initialize();
            var people = (DataTable)page["BindPeople"];
            Assert.Equal(expected, people == null ? 0 : people.Rows.Count);
            if (expected > 0) Assert.Equal("Elena Torres Vega", people.Rows[0]["nombre_persona"]);
        }

        // A page change of the assessments repeats the search of a name with a comma, which finds no one.
        [Fact]
        public void Assessments_page_change_repeats_a_name_with_a_comma()
        {
            var page = Page<IAssessmentsView>();
            page["PersonName"] = "Vega, Elena";
            var presenter = new AssessmentsPresenter(page.View, false);
            presenter.GetSearchPeopleSearch();
            page["PersonName"] = "Torres";
            presenter.GetSearchPeopleByPage();
            var people = (DataTable)page["BindPeople"];
            Assert.Equal(0, people == null ? 0 : people.Rows.Count);
        }

        // The training page's load reads the media account (the stand-in's folder); its presenter asks for no video, so the
        // page gets none.
        [Fact]
        public void Training_page_loads_without_videos()
        {
            var page = Page<ITrainingView>();
            new TrainingPresenter(page.View, false).Inititalize();
            Assert.Null(page["DataVideo"]);
        }

        // The comments page names the module and saves the user's comment under it.
        [Fact]
        public void Comment_is_saved_under_the_module()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Comentarios]", "id_usuario", 1))
            {
                var page = Page<ICommentsView>();
                page["ModuleID"] = 1; page["CommentsMessage"] = "Falta el filtro por área";
                new CommentsPresenter(page.View, false).Initialize();
                page.Raise("SaveComments");
                Assert.Equal("Diseño de Puestos", page["ModuleName"]);
                Assert.Equal("Falta el filtro por área", SqlServerFixture.Sql("SELECT Comentario FROM [ElrerioUser].[Comentarios] WHERE id_usuario = 1 AND id_Modulo = 1").Rows[0][0]);
            }
        }

        // Going to the Helper (GoPyxoomHelper) gives the Helper's address with a new active token of the user, and closes the
        // session as CloseSession does: the user's exit time is recorded.
        [Fact]
        public void Going_to_the_helper_hands_over_a_token_and_closes_the_session()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Codigos_Guids]", "id_usuario", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Sesion_Usuario]", "id_usuario", 1))
            {
                var security = new SecurityController();
                var link = security.GetGuidToUser(1).Single();
                security.SessionEnd(1);
                Assert.Equal("http://127.0.0.1:8083/Home/Login", link.Key);
                Assert.Equal(true, SqlServerFixture.Sql("SELECT bit_activo FROM [ElrerioUser].[Codigos_Guids] WHERE codigo_guid = @p0", link.Value).Rows[0][0]);
                Assert.NotEqual(DBNull.Value, SqlServerFixture.Sql("SELECT fecha_sale FROM [ElrerioUser].[Sesion_Usuario] WHERE id_usuario = 1").Rows[0][0]);
            }
        }

        // Going to the Helper or closing the session from its page, asked with another user's id (user 2), ends the signed-in
        // admin's session: only the admin's exit time is recorded, and no token of user 2 is made.
        [Theory]
        [InlineData("Common/GoPyxoomHelper.aspx")]
        [InlineData("Common/CloseSession.aspx")]
        public void Closing_page_ends_the_signed_in_session(string page)
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Codigos_Guids]", "id_usuario", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Codigos_Guids]", "id_usuario", 2))
            using (SqlServerFixture.Keep("[ElrerioUser].[Sesion_Usuario]", "id_usuario", 1))
            using (SqlServerFixture.Keep("[ElrerioUser].[Sesion_Usuario]", "id_usuario", 2))
            {
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Sesion_Usuario] WHERE id_usuario IN (1, 2)");
                ReportHandlerTests.Run(page, "UserID=2", null);
                Assert.Equal(new object[] { 1 }, SqlServerFixture.Sql("SELECT id_usuario FROM [ElrerioUser].[Sesion_Usuario] WHERE id_usuario IN (1, 2) AND fecha_sale IS NOT NULL").Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Empty(SqlServerFixture.Sql("SELECT id_guid FROM [ElrerioUser].[Codigos_Guids] WHERE id_usuario = 2").Rows);
            }
        }

        // Default.aspx sends each main site role to the default page that sign-in puts in its identity: a page of the site.
        [Fact]
        public void Default_page_of_each_role_is_a_page_of_the_site()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "build", "db.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            using (var context = new ElrerioDataContext())
                foreach (int user in new[] { 1, 2, 3, 4, 6 })
                {
                    string page = context.CurrentUser_View.Single(u => u.id_usuario == user).PaginaDefault;
                    Assert.True(File.Exists(Path.Combine(root, "ZalviTor/src", page.Substring(2))), page);
                }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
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
        public EnterpriseDesignPresenterTests(SqlServerFixture fixture) { }

        static CompanyConfigurationData Company()
        {
            var security = new ModelSecurityManager();
            return new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1, ConfigurationParameters = security.GetConfigurationParameters(1, 1), ActionsCompany = security.GetActionsCompany(1) };
        }

        // The job position page's first load shows the psychometric panel as the company's parameter says.
        [Fact]
        public void Job_position_first_load_reads_the_psychometric_panel_parameter()
        {
            var page = new ViewProxy<IJobPositionView>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = Company();
            new JobPositionPresenter(page.View, false).Initialize();
            Assert.Equal(true, page["ShowPsiPanel"]);
        }

        // Opening an event lists its recruiters (vacancy 1: person 2) by the names the people list gives them.
        [Fact]
        public void Event_lists_its_recruiters_by_name()
        {
            var page = new ViewProxy<IEventsControlView>();
            page["CurrentUser"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompany"] = Company();
            page["VacancyID"] = 1;
            new EventsControlPresenter(page.View, true);
            page.Raise("SearchPeople");
            DataRow recruiter = ((DataTable)page["AssociatedPeopleByVacancyIdBind"]).Rows[0];
            Assert.Equal("2", recruiter["id_persona"]);
            Assert.Equal(new ModelEvents().GetPeopleForAssociating(1)["2"], recruiter["nombre_persona"]);
        }
    

        // The general settings page's first load hands it the company's parameters it reads by name; a welcome message saved in
        // Spanish is what the page reads back.
        [Fact]
        public void General_settings_load_the_parameters_and_save_the_welcome_message()
        {
            var page = new ViewProxy<IGeneralSettingsView>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = Company();
            page["SelectedCompanies"] = 1; page["LanguageID"] = 1;
            var presenter = new GeneralSettingsPresenter(page.View, false);
            presenter.Initialize();
            var parameters = (List<Lista_Parametros>)((object[])page["SetInformation"])[0];
            Assert.All(new[] { "Prox_revision_Perfiles", "expiracion_interactive", "competencia_basica", "cuenta_correo_unificado", "bit_evidencia_obligatoria", "interactive_bienvenida" },
                name => Assert.NotNull(parameters.Find(p => p.nombre == name).valor));
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9203, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9205, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9207, true))
            {
                page["Mensaje_Bienvenida"] = "Hola"; page["Mensaje_Instrucciones"] = "Lea"; page["Mensaje_Salida"] = "Adiós";
                ((Delegate)page["SaveMessage"]).DynamicInvoke(1);
                presenter.SetMessages(1);
                var messages = (List<Lista_Parametros>)page["SetInformationMessages"];
                Assert.Equal("Hola", messages.Find(p => p.nombre == "interactive_bienvenida").valor);
                presenter.SetMessages(2);
                Assert.Equal("Welcome to your tests", ((List<Lista_Parametros>)page["SetInformationMessages"]).Find(p => p.nombre == "interactive_bienvenida").valor);
            }
        }
    

        // The mail template page shows the new candidates' template; saved, it becomes the company's stored template text.
        [Fact]
        public void Mail_template_loads_and_saves_the_new_candidates_template()
        {
            var page = new ViewProxy<IMailTemplateView>();
            page["CurrentCompanyConfiguration"] = Company();
            page["LanguageID"] = 1;
            new MailTemplatePresenter(page.View, false).Initialize();
            Assert.Equal("Bienvenido", ((List<Lista_Parametros>)page["LoadTemplates"]).Find(p => p.nombre == "mail_candidato_nuevo").valor);
            using (SqlServerFixture.Keep("[ElrerioUser].[Texto_idioma]", "id_texto_idioma", 9211, true))
            using (SqlServerFixture.Keep("[ElrerioUser].[Empresa_Parametros_Empresa]", "id_parametro", 10, true))
            {
                page["Template_Nuevos_Usuarios"] = "Bienvenido, {0}";
                page.Raise("SaveTemplateCandidate");
                string text = (string)SqlServerFixture.Sql("SELECT texto FROM [ElrerioUser].[Texto_idioma] WHERE id_texto_idioma = 9211").Rows[0][0];
                Assert.Equal("Bienvenido, {0}", new ModelEnterpriseDesign().Decrypt(text));
            }
        }
    }
}

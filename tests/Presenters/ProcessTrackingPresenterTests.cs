using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Presenters.Consultancy;
using DORBETRA.Olympus.Presenters.PeopleSearch;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Presenters.Reports;
using DORBETRA.Olympus.Views.Consultancy;
using DORBETRA.Olympus.Views.PeopleSearch.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.Reports.Interfaces;
using SecurityManager.Security;
using Tests.SqlServer;
using Xunit;

namespace Tests.Presenters
{
    // Pages of process tracking, people search and consultancy driving their presenters as seed user 1 (person 1) of company 1,
    // whose candidate (person 5, born in 1990) is in process 1 of vacancy 1 with the Cleaver exam 1.
    [Collection("SqlServer")]
    public class ProcessTrackingPresenterTests
    {
        public ProcessTrackingPresenterTests(SqlServerFixture fixture) { }

        internal static ViewProxy<T> Page<T>() where T : class
        {
            var page = new ViewProxy<T>();
            page["CurrentIdentity"] = new DorbetraIdentity { UserID = 1, Id_Persona = 1, Codigo_Rol = "FA" };
            page["CurrentCompanyConfiguration"] = new CompanyConfigurationData { CompanyID = 1, CompanyIdCalculate = 1 };
            page["LanguageID"] = 1;
            page["PersonName"] = "";
            return page;
        }

        // The culture the main site's Web.config gives its requests (day-first dates).
        static CultureInfo SiteCulture()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            return new CultureInfo((string)XDocument.Load(Path.Combine(root, "ZalviTor/src/Web.config")).Root.Element("system.web").Element("globalization").Attribute("culture"));
        }

        // The vacancy wizard's save creates the vacancy with its two recruiters, their places and their dates as the page
        // writes them (dd/MM/yyyy).
        [Fact]
        public void Vacancy_wizard_saves_two_recruiters_with_their_dates()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            string alias = "Vacante " + Guid.NewGuid().ToString("N");
            try
            {
                Thread.CurrentThread.CurrentCulture = SiteCulture();
                var page = Page<IVacancyConfigurationWizardView>();
                page["GlobalBeginDate"] = new DateTime(2026, 3, 2); page["GlobalEndDate"] = new DateTime(2026, 3, 28);
                page["JobPositionID"] = 1; page["GeneralResponsibleID"] = 1; page["VacancyAlias"] = alias; page["InterviewersListForSave"] = "";
                page["WorkplacesRecruitersForSave"] = "1,2,02/03/2026,13/03/2026|2,1,14/03/2026,28/03/2026";
                new VacancyConfigurationWizardPresenter(page.View, true);
                page.Raise("UpdateActivationProcess");
                var recruiters = SqlServerFixture.Sql("SELECT r.id_persona, r.recursos_asignados, r.fecha_inicio, r.fecha_meta FROM [ElrerioUser].[Reclutador] r JOIN [ElrerioUser].[Vacante] v ON v.id_vacante = r.id_vacante WHERE v.observacion = @p0 ORDER BY r.id_persona", alias);
                Assert.Equal(new[] { "1|2|2026-03-02|2026-03-13", "2|1|2026-03-14|2026-03-28" }, recruiters.Rows.Cast<DataRow>()
                    .Select(r => r[0] + "|" + r[1] + "|" + ((DateTime)r[2]).ToString("yyyy-MM-dd") + "|" + ((DateTime)r[3]).ToString("yyyy-MM-dd")));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Reclutador] WHERE id_vacante IN (SELECT id_vacante FROM [ElrerioUser].[Vacante] WHERE observacion = @p0)", alias);
                SqlServerFixture.Sql("DELETE FROM [ElrerioUser].[Vacante] WHERE observacion = @p0", alias);
            }
        }

        // Two candidates added on the Candidates page of vacancy 1 (the same one again is found by name and birth date, not
        // saved twice) are found by name by the people search, and one opens on a capture page.
        [Fact]
        public void Candidates_added_are_found_by_name_and_open_on_a_capture_page()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            int last = (int)SqlServerFixture.Sql("SELECT MAX(id_persona) FROM [ElrerioUser].[Persona]").Rows[0][0];
            try
            {
                Thread.CurrentThread.CurrentCulture = SiteCulture();
                var page = Page<ICandidatesView>();
                page["VacantID"] = 1; page["MaxRows"] = 10; page["Gender"] = "F";
                new CandidatesPresenter(page.View, true);
                foreach (var name in new[] { "Rocío", "Rocío", "Marina" })
                {
                    page["FirstName"] = name; page["FirstLastName"] = "Quintero"; page["BirthdayDate"] = new DateTime(1991, 4, 23);
                    ((Delegate)page["AdvancedSearchPerson"]).DynamicInvoke("", name, "", "Quintero", "", "", "F", page["BirthdayDate"], 1);
                    if (((DataTable)page["PersonalInformationSource"]).Rows.Count == 0)
                        page.Raise("SavePerson");
                }
                var search = Page<ISearchView>();
                search["PersonName"] = "Quintero"; search["SelectedCompaniesCorp"] = "1"; search["MaxRows"] = 25; search["CurrentPage"] = 1;
                new SearchPresenter(search.View, true).GetFilteredPeopleSearch();
                var found = ((DataTable)search["BindPeople"]).Rows.Cast<DataRow>().ToList();
                Assert.Equal(2, found.Count);
                var capture = Page<IAbstractaCaptureView>();
                capture["PersonProcessID"] = (int)found[0]["id_persona_proceso"];
                new AbstractaCapturePresenter(capture.View).InitializeView();
                Assert.Contains("Quintero", (string)capture["CandidateName"]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                foreach (var table in new[] { "[ElrerioUser].[PersonaEncriptada]", "[ElrerioUser].[Persona_Proceso]", "[ElrerioUser].[Persona]" })
                    SqlServerFixture.Sql("DELETE FROM " + table + " WHERE id_persona > @p0", last);
            }
        }

        // A page change of the candidates list repeats the search of a name with a comma (the vacancy's candidate is
        // "Elena Torres Vega").
        [Fact]
        public void Candidates_page_change_repeats_a_name_with_a_comma()
        {
            var page = Page<ICandidatesView>();
            page["VacantID"] = 1; page["MaxRows"] = 10; page["CurrentPage"] = 1; page["CandidateName"] = "Vega, Elena";
            var presenter = new CandidatesPresenter(page.View, true);
            page.Raise("SearchPeople");
            Assert.Equal(0, page["TotalRows"]);
            page["CandidateName"] = "Torres";
            presenter.SearchPeopleByPage();
            Assert.Equal(0, page["TotalRows"]);
        }

        // A page change of My vacancies repeats the search of an alias with a comma (user 1's vacancy 1 is not found by it).
        [Fact]
        public void My_vacancies_page_change_repeats_an_alias_with_a_comma()
        {
            var page = Page<IMyVacanciesView>();
            page["VacancyAlias"] = "Ventas, norte"; page["MaxRows"] = 10; page["CurrentPage"] = 1; page["SelectedCompanies"] = "1";
            var presenter = new MyVacanciesPresenter(page.View, true);
            presenter.SearchMyVacanciesSearch();
            Assert.Empty(((DataTable)page["MyVacanciesBind"]).Rows);
            presenter.SearchMyVacanciesByPage();
            Assert.Empty(((DataTable)page["MyVacanciesBind"]).Rows);
        }

        // The assessments page's first load lists the company's people whose age (read from the encrypted birth date) is in the range.
        [Theory]
        [InlineData(18, 99, 1)]
        [InlineData(99, null, 0)]
        public void Assessments_list_the_people_of_the_age_range(int? beginAge, int? endAge, int expected)
        {
            var page = Page<IAssessmentsView>();
            page["BeginAge"] = beginAge; page["EndAge"] = endAge;
            new AssessmentsPresenter(page.View, false).Initialize();
            var people = (DataTable)page["BindPeople"];
            Assert.Equal(expected, people == null ? 0 : people.Rows.Count);
        }

        // The capture pages' buttons know the process's candidate and whether its vacancy is an event.
        [Fact]
        public void Capture_pages_know_the_candidate_and_the_event()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Vacante]", "id_vacante", 1, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Vacante] SET bit_evento = 1 WHERE id_vacante = 1");
                var page = new ViewProxy<IRedirectCapturePagesView>();
                page["PersonProcessID"] = 1;
                new RedirectCapturePagesPresenter(page.View).Initialize();
                Assert.Equal(new object[] { 5, true }, new[] { page["PersonID"], page["IsEvento"] });
                Assert.Equal("P1", ((DataTable)page["ButtonsVisibilityBind"]).Rows[0]["abreviatura"]);
            }
        }

        // The capture pages' buttons of a candidate whose only test is the 16 FP (P16, not dynamic): no button, the candidate known.
        [Fact]
        public void Capture_pages_of_a_candidate_with_only_the_16_FP()
        {
            CaptureP9P16Tests.Captured(16, exam =>
            {
                var page = new ViewProxy<IRedirectCapturePagesView>();
                page["PersonProcessID"] = 950;
                new RedirectCapturePagesPresenter(page.View).Initialize();
                Assert.Equal(950, page["PersonID"]);
                Assert.Empty(((DataTable)page["ButtonsVisibilityBind"]).DefaultView);
            });
        }

        // The result page of a test shows the candidate's age from the stored birth date (day first, as the program writes it).
        [Fact]
        public void Test_result_shows_the_candidates_age()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Persona]", "id_persona", 5, true))
            {
                SqlServerFixture.Sql("UPDATE [ElrerioUser].[Persona] SET fecha_nacimiento = @p0 WHERE id_persona = 5", new ModelBase().Encrypt("25/03/1990"));
                var page = Page<IResult_Per_TestView>();
                page["PersonProcessID"] = 1; page["TestCode"] = "P1";
                new Result_Per_Test_Presenter(page.View, false).Initialize();
                DateTime today = DateTime.Today;
                Assert.Equal((today.Year - 1990 - (today < new DateTime(today.Year, 3, 25) ? 1 : 0)).ToString(), page["Age"]);
            }
        }

        // The chart of a test's report labels one Y row per variable of the test, the names in position order.
        [Fact]
        public void Report_chart_labels_the_tests_variables()
        {
            DataTable labels = new CrystalReportsPresenter().GetChartVariables(1, 1, "es-MX");
            Assert.Equal(new[] { "Dominio", "Influencia", "Estabilidad", "Cumplimiento" }, new[] { "Y1", "Y2", "Y3", "Y4" }.Select(y => labels.Rows[0][y]));
        }

        // The Abstracta capture page gets one row per question and offered answer, each with the answer's position.
        [Fact]
        public void Abstracta_capture_lists_the_answers_with_their_positions()
        {
            var page = Page<IAbstractaCaptureView>();
            page["ExamID"] = 1L; page["PersonProcessID"] = 1;
            new AbstractaCapturePresenter(page.View).InitializeView();
            var rows = ((DataTable)((object[])page["QuestionsAnswersAbstracta"])[0]).Rows.Cast<DataRow>().ToList();
            Assert.NotEmpty(rows);
            Assert.All(rows, r => Assert.NotEqual("", r["respuesta_pos"].ToString()));
        }

        // The people search gives the number of people found (the pages' total) and lists them; a search that finds no one gives 0.
        [Theory]
        [InlineData("", 1)]
        [InlineData("zzz", 0)]
        public void Search_counts_and_lists_the_people_found(string name, int expected)
        {
            var page = Page<ISearchView>();
            page["PersonName"] = name; page["SelectedCompaniesCorp"] = "1"; page["MaxRows"] = 25; page["CurrentPage"] = 1;
            new SearchPresenter(page.View, true).GetFilteredPeopleSearch();
            Assert.Equal(expected, page["TotalRows"]);
            Assert.Equal(expected, ((DataTable)page["BindPeople"]).Rows.Count);
        }

        // "Select all" after a search for a name with a comma repeats that very name: no one is named "Torres,zzz", so it
        // takes no one (not the people named "Torres").
        [Fact]
        public void Search_select_all_keeps_a_name_with_a_comma()
        {
            var page = Page<ISearchView>();
            page["PersonName"] = "Torres,zzz"; page["SelectedCompaniesCorp"] = "1"; page["MaxRows"] = 25; page["CurrentPage"] = 1;
            var presenter = new SearchPresenter(page.View, true);
            presenter.GetFilteredPeopleSearch();
            Assert.Equal(0, page["TotalRows"]);
            Assert.Empty(presenter.GetFilteredPeopleSearchAll().Rows);
        }

        // The search's chosen people go to the comparison report's calculation (each sent as "process,", as the page's list gives them).
        [Fact]
        public void Search_sends_the_chosen_people_to_the_comparison()
        {
            using (SqlServerFixture.Keep("[ElrerioUser].[Temporal_Procesos_sin_Resultados]", "id_usuario", 1))
            {
                var page = Page<ISearchView>();
                page["SelectedCompaniesCorp"] = "1"; page["MaxRows"] = 25; page["CurrentPage"] = 1; page["JobPositionsSelected"] = "";
                new SearchPresenter(page.View, true).GetFilteredPeopleSearch();
                var people = (DataTable)page["BindPeople"];
                people.Rows[0]["seleccionado"] = true;
                page["PeopleSource"] = people;
                page.Raise("CalculateResults");
                Assert.Equal(1, SqlServerFixture.Sql("SELECT id_persona_proceso FROM [ElrerioUser].[Temporal_Procesos_sin_Resultados] WHERE id_usuario = 1").Rows.Cast<DataRow>().Single()[0]);
            }
        }

        // "Select all" of the search takes every person found, not one page.
        [Fact]
        public void Search_select_all_takes_everyone_found()
        {
            var page = Page<ISearchView>();
            page["SelectedCompaniesCorp"] = "1"; page["MaxRows"] = 25; page["CurrentPage"] = 1;
            var presenter = new SearchPresenter(page.View, true);
            presenter.GetFilteredPeopleSearch();
            Assert.Equal(new[] { 1 }, presenter.GetFilteredPeopleSearchAll().Rows.Cast<DataRow>().Select(r => (int)r["id_persona_proceso"]));
        }
    }
}

/*
 * Runs the "my vacancies" search page. On the first request it fills the status and
 * organizational-level lists, collects the administrative element IDs, runs a search and loads the
 * indicators. A new search packs its nine filter values into one comma-separated string in the
 * view's FiltersSearched. Paging unpacks that string, so every page uses the filters of the last
 * search rather than what the filter controls currently show. SearchMyVacancies first asks the
 * tracking component for a row count. When the total changes, it rebuilds the page list and
 * returns to page 1, then binds the current page. The view's SearhOrganizationalLevels event
 * reloads the organizational levels.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Elrerio.Model;
using System.Text;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    #region Public Class
    public class MyVacanciesPresenter : BasePresenter
    {
        #region Variables

        /// <summary>
        /// Define si es postback o no.
        /// </summary>
        private bool blnIsPostBack;
        /// <summary>
        /// Control de tipo View MyVacanciesViwe que maneja la vista 
        /// </summary>
        private IMyVacanciesView objView;
        /// <summary>
        /// Objeto de tipo cliente  model
        /// </summary>
        private ModelTracking objModel;

        #endregion

        #region Constructor

        public MyVacanciesPresenter(IMyVacanciesView view, bool isPostBack)
            : base(view)
        {
            blnIsPostBack = isPostBack;
            objView = view;
            objModel = new ModelTracking();

            // Each presenter built on the same view adds one more handler to this event.
            objView.SearhOrganizationalLevels += new VacancySearchHandler(GetOrganizationalLevels);
        }

        #endregion

        #region Public functions
        /// <summary>
        /// Carga los combos a presentar
        /// </summary>
        public void Initialize()
        {
            // On postback nothing is reloaded; the page calls the search or paging methods itself.
            if (!blnIsPostBack)
            {
                GetVacancyStatus();
                GetOrganizationalLevels();
                SetAdministrativesElements();
                SearchMyVacanciesSearch();
            }
        }
        /// <summary>
        /// Obtiene los registros del control filtros usados en el buscar
        /// </summary>
        public void SearchMyVacanciesSearch()
        {
            // Field order is fixed and must match SearchMyVacanciesByPage. Free text is escaped so
            // that commas cannot split fields: "Sales, North" is stored as "Sales%2C%20North".
            StringBuilder strSearchFilters = new StringBuilder();
            strSearchFilters.Append(Uri.EscapeDataString(this.objView.VacancyAlias ?? string.Empty));
            strSearchFilters.Append(",");
            strSearchFilters.Append(Uri.EscapeDataString(this.objView.JobPositionName ?? string.Empty));
            strSearchFilters.Append(",");
            // A null ID is written as an empty field, which the paging side reads back as null.
            strSearchFilters.Append(!this.objView.VacancyStatusID.HasValue ? string.Empty : this.objView.VacancyStatusID.ToString());
            strSearchFilters.Append(",");
            strSearchFilters.Append(!this.objView.OrganizationalLevelID.HasValue ? string.Empty : this.objView.OrganizationalLevelID.ToString());
            strSearchFilters.Append(",");
            // Written as "True" or "False", which Convert.ToBoolean reads back.
            strSearchFilters.Append(this.objView.UseFastTracking.ToString());
            strSearchFilters.Append(",");
            // In the custom format, '/' is the current culture's date separator. ParseExact with a
            // null provider also uses the current culture, so the value round-trips while the
            // culture is unchanged.
            strSearchFilters.Append(!this.objView.ActivationBeginDate.HasValue ? string.Empty : this.objView.ActivationBeginDate.Value.ToString("dd/MM/yyyy"));
            strSearchFilters.Append(",");
            strSearchFilters.Append(!this.objView.ActivationEndDate.HasValue ? string.Empty : this.objView.ActivationEndDate.Value.ToString("dd/MM/yyyy"));
            strSearchFilters.Append(",");
            strSearchFilters.Append(!this.objView.AdministrativeElementID.HasValue ? string.Empty : this.objView.AdministrativeElementID.ToString());
            strSearchFilters.Append(",");
            strSearchFilters.Append(Uri.EscapeDataString(this.objView.CandidateName ?? string.Empty));

            this.objView.FiltersSearched = strSearchFilters.ToString();

            SearchMyVacancies(this.objView.VacancyAlias, this.objView.JobPositionName, this.objView.VacancyStatusID, this.objView.OrganizationalLevelID, this.objView.UseFastTracking,
                this.objView.ActivationBeginDate, this.objView.ActivationEndDate, this.objView.AdministrativeElementID, this.objView.CandidateName);

            // Indicators use the live filter properties, not FiltersSearched.
            this.GetCurrentIndicators();
        }

        public void SearchMyVacanciesByPage()
        {
            // Expects the nine-field layout built by SearchMyVacanciesSearch. A shorter string
            // throws IndexOutOfRangeException, and an empty field becomes null.
            string[] FiltersSearched = this.objView.FiltersSearched.Split(',');
            string VacancyAlias = Uri.UnescapeDataString(FiltersSearched[0]);
            string JobPositionName = Uri.UnescapeDataString(FiltersSearched[1]);
            int? VacancyStatusID = FiltersSearched[2].Length == 0 ? null : (int?)Convert.ToInt32(FiltersSearched[2]);
            int? OrganizationalLevelID = FiltersSearched[3].Length == 0 ? null : (int?)Convert.ToInt32(FiltersSearched[3]);
            bool UseFastTracking = Convert.ToBoolean(FiltersSearched[4]);
            DateTime? ActivationBeginDate = FiltersSearched[5].Length == 0 ? null : (DateTime?)DateTime.ParseExact(FiltersSearched[5], "dd/MM/yyyy", null);
            DateTime? ActivationEndDate = FiltersSearched[6].Length == 0 ? null : (DateTime?)DateTime.ParseExact(FiltersSearched[6], "dd/MM/yyyy", null);
            int? AdministrativeElementID = FiltersSearched[7].Length == 0 ? null : (int?)Convert.ToInt32(FiltersSearched[7]);
            string CandidateName = Uri.UnescapeDataString(FiltersSearched[8]);

            SearchMyVacancies(VacancyAlias, JobPositionName, VacancyStatusID, OrganizationalLevelID, UseFastTracking, ActivationBeginDate, ActivationEndDate, AdministrativeElementID, CandidateName);
        }

        /// <summary>
        /// Obtiene los datos del buscar mis vacantes
        /// </summary>
        /// <param name="vacancyAlias">alias de la vacante a buscar</param>
        /// <param name="jobPositionName">nombre del puesto a buscar</param>
        /// <param name="vacancyStatusID">status de la vacante a buscar</param>
        /// <param name="organizationalLevelID">nivel organizacional</param>
        /// <param name="useFastTracking">si se usa fast tracking</param>
        /// <param name="activationBeginDate">fecha de activacion</param>
        /// <param name="activationEndDate">fecha de desactivacion</param>
        private void SearchMyVacancies(string vacancyAlias, string jobPositionName, int? vacancyStatusID, int? organizationalLevelID, bool useFastTracking, DateTime? activationBeginDate, DateTime? activationEndDate, int? administrativeElementID, string candidateName)
        {
            TrackingBusinessComponent objTrackingComponent = new TrackingBusinessComponent();

            // The row count is requested with the same filters, page and page size as the data
            // query below.
            int count = objTrackingComponent.GetMyVacanciesRowCount(
                this.objView.CurrentIdentity.Id_Persona, vacancyAlias, jobPositionName, vacancyStatusID,
                organizationalLevelID, useFastTracking, activationBeginDate, activationEndDate, administrativeElementID,
                candidateName, this.objView.CurrentPage, this.objView.MaxRows, this.objView.SelectedCompanies);

            if (count > 0)
            {
                // The page list is rebuilt and CurrentPage reset to 1 only when the total differs
                // from TotalRows. Paging with an unchanged total keeps the chosen page. A count of
                // 0 leaves TotalRows and the page list as they were.
                if (this.objView.TotalRows != count)
                {
                    this.objView.TotalRows = count;
                    this.objView.CurrentPage = 1;

                    // Rounds up: 45 rows with MaxRows 10 gives 45 / 10 = 4, and the remainder of 5
                    // adds a fifth page. A MaxRows of 0 throws DivideByZeroException.
                    int intTotalPages = Convert.ToInt32(count / this.objView.MaxRows);
                    if ((count % this.objView.MaxRows) > 0)
                        intTotalPages++;

                    Dictionary<string, string> pages = new Dictionary<string, string>();
                    for (int i = 1; i <= intTotalPages; i++)
                        pages.Add(i.ToString(), i.ToString());

                    this.objView.BindPagesList(pages);
                }
            }

            // Runs after the count, so it uses CurrentPage after any reset to 1.
            this.objView.MyVacanciesBind(
                objTrackingComponent.GetMyVacancies(
                this.objView.CurrentIdentity.Id_Persona, vacancyAlias, jobPositionName, vacancyStatusID,
                organizationalLevelID, useFastTracking, activationBeginDate, activationEndDate, administrativeElementID,
                candidateName, this.objView.CurrentPage, this.objView.MaxRows, this.objView.SelectedCompanies));
        }

        /// <summary>
        /// Obtiene los datos de los status de vacancies
        /// </summary>
        private void GetVacancyStatus()
        {
            this.objView.VacancyStatusBind(this.objModel.GetVacancyStatus());
        }

        /// <summary>
        /// Obtiene los datos de los niveles organizacionales
        /// </summary>
        private void GetOrganizationalLevels()
        {
            // Levels are filtered by the current company and by the view's AllOrganizationalLevels
            // flag, then converted with GetDictionary before binding.
            DataTable dtbOrganizationalLevels = this.objModel.GetOrganizationalsLevels(
                this.objView.CurrentCompanyConfiguration.CompanyID, this.objView.AllOrganizationalLevels);

            this.objView.OrganizationalLevelsBind(GetDictionary(dtbOrganizationalLevels));
        }
        /// <summary>
        /// Obtiene los datos de los elementos administrativos
        /// </summary>
        private void SetAdministrativesElements()
        {
            DataTable dtbAdministrativesElements;
            String strAdministrativesElementsID = "";

            // Joins the first column of every row with '|' and trims the trailing pipe, so rows 3,
            // 7 and 9 give "3|7|9". A null or empty table gives "".
            dtbAdministrativesElements = this.objModel.GetAdministrativesElements(this.objView.CurrentCompanyConfiguration.CompanyID, "");
            if (dtbAdministrativesElements != null)
            {
                foreach (DataRow dtrAdministrativeElement in dtbAdministrativesElements.Rows)
                    strAdministrativesElementsID = strAdministrativesElementsID + dtrAdministrativeElement[0].ToString() + "|";

                if (strAdministrativesElementsID.Length > 0)
                {
                    strAdministrativesElementsID = strAdministrativesElementsID.Substring(0, strAdministrativesElementsID.Length - 1);
                }
            }

            this.objView.AdministrativesElements = strAdministrativesElementsID;
        }

        public void GetCurrentIndicators()
        {
            TrackingBusinessComponent bcTracking = new TrackingBusinessComponent();
            // The same live filters as the search are passed, plus the current person and the
            // selected companies.
            DataTable dtblCurrentIndicators = bcTracking.GetCurrentIndicators(this.objView.VacancyStatusID, this.objView.CurrentIdentity.Id_Persona,
                this.objView.OrganizationalLevelID, this.objView.AdministrativeElementID, this.objView.ActivationBeginDate,
                this.objView.ActivationEndDate, this.objView.CandidateName, this.objView.VacancyAlias, this.objView.JobPositionName, this.objView.SelectedCompanies);

            this.objView.BindIndicators(dtblCurrentIndicators);
            // Expects at least one indicator row; an empty table makes Rows[0] throw.
            this.objView.IndicatorCoveragetime = dtblCurrentIndicators.Rows[0]["promedio_total_dias"].ToString();
            this.objView.IndicatorHiringNumber = dtblCurrentIndicators.Rows[0]["candidatos_contratados"].ToString();
            this.objView.IndicatorPercentDiscarded = dtblCurrentIndicators.Rows[0]["porcentaje_descartado"].ToString();
        }

        /// <summary>
        /// Runs the same indicator query as GetCurrentIndicators but returns the table to the
        /// caller without binding it to the view.
        /// </summary>
        public DataTable GetIndicadoresReporte()
        {
            TrackingBusinessComponent bcTracking = new TrackingBusinessComponent();
            DataTable dtblCurrentIndicators = bcTracking.GetCurrentIndicators(this.objView.VacancyStatusID, this.objView.CurrentIdentity.Id_Persona,
                this.objView.OrganizationalLevelID, this.objView.AdministrativeElementID, this.objView.ActivationBeginDate,
                this.objView.ActivationEndDate, this.objView.CandidateName, this.objView.VacancyAlias, this.objView.JobPositionName, this.objView.SelectedCompanies);

            return dtblCurrentIndicators;
        }
        #endregion

    }
    #endregion
}

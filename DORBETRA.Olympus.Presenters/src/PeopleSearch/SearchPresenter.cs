/*
 * Drives the people-search screen. It loads catalogs into the view, turns the view's filter values
 * into queries against the tracking business component, pages and decorates the result rows, and
 * handles view events for saved searches, bulk edits, status changes and report calculations. The
 * constructor wires each view event to a handler, so most work starts when the view raises an
 * event; Initialize fills the catalogs only on a non-postback request. GetFilteredPeopleSearch
 * packs fifteen filter values into the comma-separated objView.FitersSearched string, and the
 * paging and export methods later split that string back into typed values, so both sides must
 * keep the same field order. Queries are scoped by the view's current company, identity and
 * selected corporate companies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.PeopleSearch.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.PeopleSearch
{
    /// <summary>
    /// Most methods read the company, identity and corporate selection from the view at call time
    /// rather than caching them, so each event sees the values the view holds at that moment.
    /// </summary>
    public class SearchPresenter : BasePresenter
    {
        #region Members
        /// <summary>
        /// The view this presenter binds to and listens on; every catalog and result set goes out
        /// through its Bind methods.
        /// </summary>
        private ISearchView objView;
        /// <summary>
        /// One ModelTracking instance is created per presenter and shared by all catalog,
        /// saved-search, bulk-edit and status handlers.
        /// </summary>
        private ModelTracking objModel;
        /// <summary>
        /// Captured once in the constructor and read only by Initialize, which uses it to skip
        /// reloading catalogs on postbacks.
        /// </summary>
        private bool blnIsPostBack;
        #endregion

        #region Constructors
        /// <summary>
        /// Subscribes one handler to each view event. A handler runs only when the view raises its
        /// event.
        /// </summary>
        public SearchPresenter(ISearchView view, bool isPostBack)
            : base(view)
        {
            blnIsPostBack = isPostBack;
            objView = view;
            objModel = new ModelTracking();
            // Saving a search does not rebind the saved-search list, whereas DeleteSearch does
            // call GetSearch afterwards.
            objView.SaveSearch += new SaveHandler(SaveSearch);
            objView.DeleteSearch += new DeleteHandler(DeleteSearch);
            objView.SearchSearch += new SearchHandler(GetSearch);
            objView.SearchVacancies += new SearchHandler(GetVacancies);
            objView.SearchPeopleForEdit += new SearchHandler(GetPeopleForEdit);
            // Reloads job positions and vacancies together, because both depend on view selections
            // such as ElementID and SelectedCompaniesCorp.
            objView.SearchElementsRelations += new SearchHandler(UpdateJobPositionsAndVacancies);
            objView.CalculateResults += new SaveHandler(CalculateResults);
            objView.SaveStatus += new SaveHandler(ChangeStatus);
            objView.SearchUserColumns += new SearchHandler(GetUserColumns);
            objView.SearchOrganizationalLevels += new SearchHandler(SearchOrganizationalLevels);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Call on every request; the catalogs are bound only when the request is not a postback.
        /// On postbacks the view keeps what it already shows, and changes arrive through the event
        /// handlers wired in the constructor.
        /// </summary>
        public void Initialize()
        {
            // Skipping this block on postback keeps the view's current selections from being
            // overwritten by freshly bound lists.
            if (!blnIsPostBack)
            {
                //Catalogs
                GetEvents();
                GetElements();
                GetVacancyStatus();
                GetVacancies();
                GetPersonStatus();
                GetJobPositions();
                GetOrganizationalLevels();
                GetUserColumns();
                //Saved Searches
                GetSearch();
                //Shared Documents
                GetSharedDocumentAutorized();
                // GetReportEspecialParametter, GetCareers and GetUniversity are public and can
                // also be called on their own outside this first-load block.
                GetReportEspecialParametter();
                GetCareers();
                GetUniversity();
            }
        }

        //Used when is searched a enterprise on the corporate searcher
        public void UpdateCorporativeSearch()
        {
            // Reruns only the catalogs whose queries take objView.SelectedCompaniesCorp, so they
            // follow a change in the chosen corporate companies; status catalogs, levels and saved
            // searches are left as they are.
            GetEvents();
            GetJobPositions();
            GetElements();
            GetVacancies();
        }
        public void GetCareers()
        {
            // Careers and universities are scoped to the current company only, not to the selected
            // corporate companies.
            objView.BindCareers(objModel.GetCurrentCareers(objView.CurrentCompanyConfiguration.CompanyID));
        }
        public void GetUniversity()
        {
            objView.BindUniversity(objModel.GetCurrentUniversityDictionary(objView.CurrentCompanyConfiguration.CompanyID));
        }
        /// <summary>
        /// Joins the first column of every returned row with '|' and stores the result in
        /// objView.Elements. Rows 3, 7 and 9 build "3|7|9|", and the trailing pipe is then cut to
        /// give "3|7|9". A null table or a table with no rows leaves the value as an empty string.
        /// </summary>
        private void GetElements()
        {
            DataTable dtb=null;
            string idsDependences = "";
            dtb = objModel.GetAdministrativesElements(this.objView.CurrentCompanyConfiguration.CompanyID, objView.SelectedCompaniesCorp);
            if (dtb != null)
            {
                foreach (DataRow dtr in dtb.Rows)
                    idsDependences += dtr[0].ToString() + "|";
                // The length check keeps Substring from being called with -1 when no rows were
                // appended.
                if (idsDependences.Length > 0)
                {
                    idsDependences = idsDependences.Substring(0, idsDependences.Length - 1);
                }
            }
            objView.Elements = idsDependences;
        }
        private void GetSharedDocumentAutorized()
        {
            // Binds three values together: the company's shared-document permission plus whether
            // the current user is authorized as recruiter and as responsible. The permission is
            // looked up by objView.CompanyID, while other methods use
            // CurrentCompanyConfiguration.CompanyID.
            objView.BindPermission(objModel.GetpermissionShareDocuments(objView.CompanyID), objModel.IsRecruiterAuthorized(objView.CurrentIdentity.UserID), objModel.IsResponsibleAuthorized(objView.CurrentIdentity.UserID));
        }
        private void GetEvents()
        {
            // Events are filtered by the current person as well as by company and corporate
            // selection.
            objView.BindEvents(objModel.GetEvents(this.objView.CurrentIdentity.Id_Persona, objView.CurrentCompanyConfiguration.CompanyID, objView.SelectedCompaniesCorp));
        }
        private void GetVacancies()
        {
            // The two nulls and the false/true flags are fixed arguments to GetVacancies; only
            // company, person and corporate selection vary with the view.
            objView.BindVacancies(objModel.GetVacancies(objView.CurrentCompanyConfiguration.CompanyID, null, null, objView.CurrentIdentity.Id_Persona, false, true, objView.SelectedCompaniesCorp));
        }
        private void GetJobPositions()
        {
            // Depends on objView.ElementID, so the job-position list narrows to the currently
            // selected element when one is set.
            objView.BindJobPositions(objModel.GetJobPositionsDDLProcesos(this.objView.CurrentCompanyConfiguration.CompanyID, objView.ElementID, null, true, false, objView.SelectedCompaniesCorp));
        }
        private void GetPersonStatus()
        {
            objView.BindPersonStatus(objModel.GetPeopleStatus());
        }
        private void GetVacancyStatus()
        {
            objView.BindVacancyStatus(objModel.GetVacancyStatus());
        }
        private void GetOrganizationalLevels()
        {
            // ViewAllLevels switches which levels the model returns; the result is passed through
            // the base class's GetDictionary before binding.
            objView.BindOrganizationalLevels(this.GetDictionary(objModel.GetOrganizationalLevels(this.objView.CurrentCompanyConfiguration.CompanyID,objView.ViewAllLevels)));
        }
        private void UpdateJobPositionsAndVacancies()
        {
            GetJobPositions();
            GetVacancies();
        }
        /// <summary>
        /// Entry point for a new search. It serializes the current filters into
        /// objView.FitersSearched so later postbacks for paging or export can rebuild the same
        /// query, then runs page retrieval with the live view values. Field order is vacancy,
        /// event, vacancy status, person status, element, level, job position, register begin date,
        /// register end date, begin yield, end yield, career, university, alias and person name.
        /// </summary>
        public void GetFilteredPeopleSearch()
        {
            //Hace un llamdo a la funcion para guardar los todos de los filtros usados
            StringBuilder filtersSearched = new StringBuilder();
            // A null value writes an empty field, which the parsing methods turn back into null.
            // With only VacancyID 12 set, the final string is "12" followed by fourteen commas and
            // no other text.
            filtersSearched.Append(objView.VacancyID == null ? string.Empty : objView.VacancyID.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.EventID == null ? string.Empty : objView.EventID.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.VacancyStatusID == null ? string.Empty : objView.VacancyStatusID.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.PersonStatusID == null ? string.Empty : objView.PersonStatusID.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.ElementID == null ? string.Empty : objView.ElementID.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.LevelID == null ? string.Empty : objView.LevelID.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.JobPositionID == null ? string.Empty : objView.JobPositionID.ToString());
            filtersSearched.Append(",");
            // Dates use the current culture's ToString and are read back with Convert.ToDateTime,
            // so the round trip relies on the same culture in both requests.
            filtersSearched.Append(objView.RegisterBeginDate == null ? string.Empty : objView.RegisterBeginDate.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.RegisterEndDate == null ? string.Empty : objView.RegisterEndDate.ToString());
            filtersSearched.Append(",");
            // Yield ranges are written with the invariant culture so the decimal separator is
            // always '.'; a culture using ',' would turn 7.5 into "7,5" and add a field to the
            // split.
            filtersSearched.Append(objView.BeginYieldRange == null ? string.Empty : objView.BeginYieldRange.Value.ToString(CultureInfo.InvariantCulture));
            filtersSearched.Append(",");
            filtersSearched.Append(objView.EndYieldRange == null ? string.Empty : objView.EndYieldRange.Value.ToString(CultureInfo.InvariantCulture));
            filtersSearched.Append(",");
            filtersSearched.Append(objView.CareerID == null ? string.Empty : objView.CareerID.ToString());
            filtersSearched.Append(",");
            filtersSearched.Append(objView.UniversityID == null ? string.Empty : objView.UniversityID.ToString());
            filtersSearched.Append(",");
            // Free-text fields are URI-escaped so that a comma typed by the user becomes %2C and
            // cannot split the field; "a, b" is stored as "a%2C%20b".
            filtersSearched.Append(objView.Alias == null ? string.Empty : Uri.EscapeDataString(objView.Alias.ToString()));
            filtersSearched.Append(",");
            filtersSearched.Append(objView.PersonName == null ? string.Empty : Uri.EscapeDataString(objView.PersonName));
            objView.FitersSearched = filtersSearched.ToString();
            // Passes the view values directly rather than re-parsing the string just built, so
            // this first search does not go through the culture round trip.
            GetFilteredPeople(objView.VacancyID, objView.EventID, objView.VacancyStatusID, objView.PersonStatusID, objView.ElementID, objView.LevelID, objView.JobPositionID, objView.RegisterBeginDate, objView.RegisterEndDate, objView.BeginYieldRange, objView.EndYieldRange, objView.PersonName, objView.CareerID, objView.UniversityID, objView.Alias);
        }
        /// <summary>
        /// Metodo que se llama cuando se envian los filtros en el postback para 
        /// traer los ids de todos los registros
        /// </summary>
        /// <returns></returns>
        public DataTable GetFilteredPeopleSearchAllMasive()
        {
            //Se descomponen los filtros
            string[] filtros = objView.FitersSearched.Split(',');
            // filtros must hold at least fifteen fields; a string not produced by
            // GetFilteredPeopleSearch throws IndexOutOfRangeException or a format exception here.
            // Empty fields become null.
            int? vacancyID = filtros[0].Length > 0 ? Convert.ToInt32(filtros[0]) : (int?)null;
            int? eventID = filtros[1].Length > 0 ? Convert.ToInt32(filtros[1]) : (int?)null;
            int? vacancyStatusID = filtros[2].Length > 0 ? Convert.ToInt32(filtros[2]) : (int?)null;
            int? personStatusID = filtros[3].Length > 0 ? Convert.ToInt32(filtros[3]) : (int?)null;
            int? elementID = filtros[4].Length > 0 ? Convert.ToInt32(filtros[4]) : (int?)null;
            int? levelID = filtros[5].Length > 0 ? Convert.ToInt32(filtros[5]) : (int?)null;
            int? jobPositionID = filtros[6].Length > 0 ? Convert.ToInt32(filtros[6]) : (int?)null;
            DateTime? registerBeginDate = filtros[7].Length > 0 ? Convert.ToDateTime(filtros[7]) : (DateTime?)null;
            DateTime? registerEndDate = filtros[8].Length > 0 ? Convert.ToDateTime(filtros[8]) : (DateTime?)null;
            double? beginYieldRange = filtros[9].Length > 0 ? Convert.ToDouble(filtros[9], CultureInfo.InvariantCulture) : (double?)null;
            double? endYieldRange = filtros[10].Length > 0 ? Convert.ToDouble(filtros[10], CultureInfo.InvariantCulture) : (double?)null;
            int? careerID = filtros[11].Length > 0 ? Convert.ToInt32(filtros[11]) : (int?)null;
            int? universityID = filtros[12].Length > 0 ? Convert.ToInt32(filtros[12]) : (int?)null;
            // An empty field unescapes to an empty string rather than null, so Alias and
            // personName reach the query as "" when no text was entered.
            string Alias = Uri.UnescapeDataString(filtros[13]);
            string personName = Uri.UnescapeDataString(filtros[14]);
            // Returns the identifier table from GetFilteredPeoplePPIdsMasive without paging or the
            // per-row columns added elsewhere.
            return GetFilteredPeopleAllMasive(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName,careerID,universityID,Alias);
        }
        /// <summary>
        /// Metodo que se llama cuando se envian los filtros en el postback y se necesita
        /// todos los registros
        /// </summary>
        /// <returns></returns>
        public DataTable GetFilteredPeopleSearchAll()
        {
            //Se descomponen los filtros
            string[] filtros = objView.FitersSearched.Split(',');
            int? vacancyID = filtros[0].Length > 0 ? Convert.ToInt32(filtros[0]) : (int?)null;
            int? eventID = filtros[1].Length > 0 ? Convert.ToInt32(filtros[1]) : (int?)null;
            int? vacancyStatusID = filtros[2].Length > 0 ? Convert.ToInt32(filtros[2]) : (int?)null;
            int? personStatusID = filtros[3].Length > 0 ? Convert.ToInt32(filtros[3]) : (int?)null;
            int? elementID = filtros[4].Length > 0 ? Convert.ToInt32(filtros[4]) : (int?)null;
            int? levelID = filtros[5].Length > 0 ? Convert.ToInt32(filtros[5]) : (int?)null;
            int? jobPositionID = filtros[6].Length > 0 ? Convert.ToInt32(filtros[6]) : (int?)null;
            DateTime? registerBeginDate = filtros[7].Length > 0 ? Convert.ToDateTime(filtros[7]) : (DateTime?)null;
            DateTime? registerEndDate = filtros[8].Length > 0 ? Convert.ToDateTime(filtros[8]) : (DateTime?)null;
            double? beginYieldRange = filtros[9].Length > 0 ? Convert.ToDouble(filtros[9], CultureInfo.InvariantCulture) : (double?)null;
            double? endYieldRange = filtros[10].Length > 0 ? Convert.ToDouble(filtros[10], CultureInfo.InvariantCulture) : (double?)null;
            int? careerID = filtros[11].Length > 0 ? Convert.ToInt32(filtros[11]) : (int?)null;
            int? universityID = filtros[12].Length > 0 ? Convert.ToInt32(filtros[12]) : (int?)null;
            string Alias = Uri.UnescapeDataString(filtros[13]);
            string personName = Uri.UnescapeDataString(filtros[14]);
            // Returns every matching row decorated with the company flag and link columns, instead
            // of binding one page.
            return GetFilteredPeopleAll(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName,careerID,universityID,Alias);
        }
        /// <summary>
        /// Metodo que se llama cuando se envian los filtros en el postback para 
        /// traer la nueva paginacion
        /// </summary>
        /// <returns></returns>
        public void GetFilteredPeopleByPage()
        {
            //Se descomponen los filtros
            string[] filtros = objView.FitersSearched.Split(',');
            int? vacancyID = filtros[0].Length > 0 ? Convert.ToInt32(filtros[0]) : (int?)null;
            int? eventID = filtros[1].Length > 0 ? Convert.ToInt32(filtros[1]) : (int?)null;
            int? vacancyStatusID = filtros[2].Length > 0 ? Convert.ToInt32(filtros[2]) : (int?)null;
            int? personStatusID = filtros[3].Length > 0 ? Convert.ToInt32(filtros[3]) : (int?)null;
            int? elementID = filtros[4].Length > 0 ? Convert.ToInt32(filtros[4]) : (int?)null;
            int? levelID = filtros[5].Length > 0 ? Convert.ToInt32(filtros[5]) : (int?)null;
            int? jobPositionID = filtros[6].Length > 0 ? Convert.ToInt32(filtros[6]) : (int?)null;
            DateTime? registerBeginDate = filtros[7].Length > 0 ? Convert.ToDateTime(filtros[7]) : (DateTime?)null;
            DateTime? registerEndDate = filtros[8].Length > 0 ? Convert.ToDateTime(filtros[8]) : (DateTime?)null;
            double? beginYieldRange = filtros[9].Length > 0 ? Convert.ToDouble(filtros[9], CultureInfo.InvariantCulture) : (double?)null;
            double? endYieldRange = filtros[10].Length > 0 ? Convert.ToDouble(filtros[10], CultureInfo.InvariantCulture) : (double?)null;
            int? careerID = filtros[11].Length > 0 ? Convert.ToInt32(filtros[11]) : (int?)null;
            int? universityID = filtros[12].Length > 0 ? Convert.ToInt32(filtros[12]) : (int?)null;
            string Alias = Uri.UnescapeDataString(filtros[13]);
            string personName = Uri.UnescapeDataString(filtros[14]);
            // Rebuilds the stored filters and binds the page selected in objView.CurrentPage, so
            // page changes run the same query as the original search.
            GetFilteredPeople(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName,careerID, universityID, Alias) ;
        }
        /// <summary>
        /// Runs the query twice. The first call passes null as the page, and its first cell of the
        /// first row is read as the total row count; the second call passes objView.CurrentPage and
        /// returns the rows for that page. The page list is rebuilt only when the total differs
        /// from the count the view already holds.
        /// </summary>
        private void GetFilteredPeople(int? vacancyID, int? eventID, int? vacancyStatusID, int? personStatusID, int? elementID, int? levelID, int? jobPositionID, DateTime? registerBeginDate, DateTime? registerEndDate, double? beginYieldRange, double? endYieldRange, string personName, int? careerID, int? universityId, string Alias)
        {
            TrackingBusinessComponent objTracking = new TrackingBusinessComponent();
            // Adds 23.59 hours, that is 23 h 35 min 24 s, to the end date, so registrations later
            // on that day up to that time fall inside the range.
            if (registerEndDate.HasValue)
                registerEndDate = registerEndDate.Value.AddHours(23.59);
            Int32 TotalRows = Convert.ToInt32(objTracking.GetFilteredPeople(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName, objView.CurrentCompanyConfiguration.CompanyID, objView.CurrentIdentity.Id_Persona, null, objView.MaxRows, careerID, universityId, Alias, this.objView.ShowTestColumns, this.objView.SelectedCompaniesCorp).Rows[0][0]);
            if (TotalRows > 0)
            {
                // Comparing with the stored total avoids rebinding the page dropdown, and
                // resetting the user's selected page, when only the page number changed.
                if (objView.TotalRows != TotalRows)
                {
                    objView.TotalRows = TotalRows;
                    decimal remainder = Convert.ToDecimal(TotalRows) % Convert.ToDecimal(objView.MaxRows);
                    // Counts pages with integer division, then adds one when a partial page
                    // remains. With 45 rows and MaxRows 20: 45/20 gives 2, remainder 5, so 3
                    // pages. With 15 rows: 0 becomes 1, remainder 15 equals TotalRows, so it stays
                    // 1. With 40 rows: 2 pages, remainder 0.
                    int NumPages = Convert.ToInt32(TotalRows / objView.MaxRows);
                    NumPages = NumPages == 0 ? 1 : NumPages;
                    // The remainder != TotalRows check stops a count below one page, already
                    // raised to 1 above, from being raised again to 2.
                    NumPages = (remainder > 0 && remainder != TotalRows) ? NumPages + 1 : NumPages;
                    Dictionary<string, string> pageSize = new Dictionary<string, string>();
                    // Keys and values are both the page number as a string, 1 through NumPages.
                    for (int i = 1; i <= NumPages; i++)
                        pageSize.Add(i.ToString(), i.ToString());
                    objView.BindPagesList(pageSize);
                }
            }
            else
                objView.TotalRows = 0;
            DataTable objData = objTracking.GetFilteredPeople(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName, objView.CurrentCompanyConfiguration.CompanyID, objView.CurrentIdentity.Id_Persona, objView.CurrentPage, objView.MaxRows, careerID, universityId, Alias, this.objView.ShowTestColumns, this.objView.SelectedCompaniesCorp);            
            // Both added columns are untyped string columns that the view can read for display and
            // links.
            DataColumn Column = new DataColumn("EsCandidatoEmpresa");
            DataColumn Url = new DataColumn("NavigateUrl");
            objData.Columns.Add(Column);
            objData.Columns.Add(Url);
            foreach (DataRow drwRow in objData.Rows)
            {
                // Compares the row's id_empresa with the current company as strings; a match marks
                // the candidate as belonging to the current company with "true", any other value
                // with "false".
                if (drwRow["id_empresa"].ToString() == objView.CurrentCompanyConfiguration.CompanyID.ToString())
                    drwRow["EsCandidatoEmpresa"] = "true";
                else
                    drwRow["EsCandidatoEmpresa"] = "false";
                // Builds an application-relative link to the candidate's personal-information page
                // from the row's person and person-process identifiers.
                drwRow["NavigateUrl"] = String.Format("~/ProcessTracking/CandidatesManagement/Candidate_Personal_Information.aspx?PersonID={0}&PersonProcessID={1}", drwRow["id_persona"].ToString(), drwRow["id_persona_proceso"].ToString());
                // Names are replaced with the text returned by GetDecryptFullName before binding;
                // GetFilteredPeopleAll does not apply this step.
                drwRow["nombre_persona"] = objTracking.GetDecryptFullName(drwRow["nombre_persona"].ToString());
            }

            objView.BindPeople(objData);


        }
        /// <summary>
        /// Applies the same end-date adjustment as the paged search and returns the identifier
        /// table from GetFilteredPeoplePPIdsMasive, filtered only by company, person and corporate
        /// selection. It takes no page, page size or ShowTestColumns argument.
        /// </summary>
        private DataTable GetFilteredPeopleAllMasive(int? vacancyID, int? eventID, int? vacancyStatusID, int? personStatusID, int? elementID, int? levelID, int? jobPositionID, DateTime? registerBeginDate, DateTime? registerEndDate, double? beginYieldRange, double? endYieldRange, string personName, int? careerID, int? universityId, string Alias)
        {
            TrackingBusinessComponent objTracking = new TrackingBusinessComponent();
            if (registerEndDate.HasValue)
                registerEndDate = registerEndDate.Value.AddHours(23.59);
            return objTracking.GetFilteredPeoplePPIdsMasive(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName, objView.CurrentCompanyConfiguration.CompanyID, objView.CurrentIdentity.Id_Persona, careerID, universityId, Alias, this.objView.SelectedCompaniesCorp);
        }
        /// <summary>
        /// Mirrors GetFilteredPeople but returns the table instead of binding it. It still updates
        /// objView.TotalRows when the count changes.
        /// </summary>
        private DataTable GetFilteredPeopleAll(int? vacancyID, int? eventID, int? vacancyStatusID, int? personStatusID, int? elementID, int? levelID, int? jobPositionID, DateTime? registerBeginDate, DateTime? registerEndDate, double? beginYieldRange, double? endYieldRange, string personName, int? careerID, int? universityId, string Alias)
        {
            TrackingBusinessComponent objTracking = new TrackingBusinessComponent();
            if (registerEndDate.HasValue)
                registerEndDate = registerEndDate.Value.AddHours(23.59);
            Int32 TotalRows = Convert.ToInt32(objTracking.GetFilteredPeople(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName, objView.CurrentCompanyConfiguration.CompanyID, objView.CurrentIdentity.Id_Persona, null, objView.MaxRows, careerID, universityId, Alias, this.objView.ShowTestColumns, this.objView.SelectedCompaniesCorp).Rows[0][0]);
            if (TotalRows > 0)
            {
                if (objView.TotalRows != TotalRows)
                {
                    objView.TotalRows = TotalRows;
                    decimal remainder = Convert.ToDecimal(TotalRows) % Convert.ToDecimal(objView.MaxRows);
                    int NumPages = Convert.ToInt32(TotalRows / objView.MaxRows);
                    NumPages = NumPages == 0 ? 1 : NumPages;
                    NumPages = (remainder > 0 && remainder != TotalRows) ? NumPages + 1 : NumPages;
                    Dictionary<string, string> pageSize = new Dictionary<string, string>();
                    for (int i = 1; i <= NumPages; i++)
                        pageSize.Add(i.ToString(), i.ToString());
                }
            }
            // Passes -1 where GetFilteredPeople passes objView.MaxRows, together with the current
            // page.
            DataTable objData = objTracking.GetFilteredPeople(vacancyID, eventID, vacancyStatusID, personStatusID, elementID, levelID, jobPositionID, registerBeginDate, registerEndDate, beginYieldRange, endYieldRange, personName, objView.CurrentCompanyConfiguration.CompanyID, objView.CurrentIdentity.Id_Persona, objView.CurrentPage, -1, careerID, universityId, Alias, this.objView.ShowTestColumns, this.objView.SelectedCompaniesCorp);
            DataColumn Column = new DataColumn("EsCandidatoEmpresa");
            DataColumn Url = new DataColumn("NavigateUrl");
            objData.Columns.Add(Column);
            objData.Columns.Add(Url);
            foreach (DataRow drwRow in objData.Rows)
            {
                if (drwRow["id_empresa"].ToString() == objView.CurrentCompanyConfiguration.CompanyID.ToString())
                    drwRow["EsCandidatoEmpresa"] = "true";
                else
                    drwRow["EsCandidatoEmpresa"] = "false";
                drwRow["NavigateUrl"] = String.Format("~/ProcessTracking/CandidatesManagement/Candidate_Personal_Information.aspx?PersonID={0}&PersonProcessID={1}", drwRow["id_persona"].ToString(), drwRow["id_persona_proceso"].ToString());
            }
            // Rows carry EsCandidatoEmpresa and NavigateUrl, while nombre_persona is returned as
            // the query produced it.
            return objData;
        }
        #region Saved Searches
        private void GetSearch()
        {
            // Loads the current person's saved filters; the false flag matches the one used by
            // SaveSearch.
            objView.BindSearch(objModel.GetFilters(objView.CurrentIdentity.Id_Persona, false));
        }
        private void GetUserColumns()
        {
            objView.BindColumns(objModel.GetUserColumns(objView.CurrentIdentity.UserID));
        }
        private void SaveSearch()
        {
            // Stores the view's search code and name under the current person with the same false
            // flag that GetSearch reads back.
            objModel.SaveFilter(objView.CurrentIdentity.Id_Persona, objView.SearchCode, objView.SearchName, false);
        }
        private void DeleteSearch(int filterID)
        {
            // The list is reloaded after the delete so the view no longer shows the removed
            // filter.
            objModel.DeleteFilter(filterID);
            GetSearch();
        }
        #endregion
        /// <summary>
        /// hace la forma que donde existe mas columnas que id persona proceso y id posicion y concatena esto en los columnas de los rows
        /// </summary>
        /// <returns> lista modificada</returns>
        private List<string> GetPeopleProcessesCollection2()
        {
            //Obtengo la lista de id_persona_proceso(s) para su posterior cálculo
            List<string> lstPeopleProcesses = new List<string>();
            string valueRow = string.Empty;
            foreach (DataRow drwRow in objView.PeopleSource.Rows)
            {
                // The cast requires a non-null boolean in every row of PeopleSource; DBNull in
                // seleccionado throws InvalidCastException.
                if ((bool)drwRow["seleccionado"])
                {
                    valueRow = string.Empty;
                    valueRow = drwRow["id_persona_proceso"].ToString() + "," + drwRow["id_perfil"].ToString() + "," + drwRow["id_nivel_organizacional"].ToString() + "," + drwRow["id_baremo_tmn"].ToString()+ "," + drwRow["id_baremo_gdn"].ToString()+ "," + drwRow["id_baremo_bta"].ToString() + "," + drwRow["id_configuracion_comp"].ToString();
                    lstPeopleProcesses.Add(valueRow);
                }
            }
            return lstPeopleProcesses;
        }
        /// <summary>
        /// hace la forma que donde omo solo se necestia los id -PP se concatena esto en los columnas de los rows
        /// </summary>
        /// <returns>simplificacion de lista</returns>
        private List<string> GetPeopleProcessesCollection()
        {
            //Obtengo la lista de id_persona_proceso(s) para su posterior cálculo
            List<string> lstPeopleProcesses = new List<string>();
            string valueRow = string.Empty;
            foreach (DataRow drwRow in objView.PeopleSource.Rows)
            {
                if ((bool)drwRow["seleccionado"])
                {
                    valueRow = string.Empty;
                    valueRow = drwRow["id_persona_proceso"].ToString() + ",";
                    lstPeopleProcesses.Add(valueRow);
                }
            }
            return lstPeopleProcesses;
        }
        /// <summary>
        /// Maps every row of objView.BulkEditSource to a Persona, regardless of any selection
        /// column. id_persona must parse as an integer; marital status and professional title
        /// become null on DBNull.
        /// </summary>
        private List<Persona> GetPeopleInformationCollection()
        
        {
            //Catrgando la lista de personas a imprimir y su información
            List<Persona> lstPeopleInfo = new List<Persona>();
            // This first instance is replaced at the start of each iteration, so every added
            // Persona is a distinct object.
            Persona person = new Persona();

            foreach (DataRow drwRow in objView.BulkEditSource.Rows)
            {
                person = new Persona();
                person.id_persona = Int32.Parse(drwRow["id_persona"].ToString());
                person.primer_nombre = drwRow["primer_nombre"].ToString();
                person.segundo_nombre = drwRow["segundo_nombre"].ToString();
                person.apellido_paterno = drwRow["apellido_paterno"].ToString();
                person.apellido_materno = drwRow["apellido_materno"].ToString();
                person.sexo = drwRow["sexo"].ToString();
                person.id_estado_civil = drwRow["id_estado_civil"] != DBNull.Value ? Int32.Parse(drwRow["id_estado_civil"].ToString()) : (int?)null;
                person.id_titulo_profesional = drwRow["id_titulo_profesional"] != DBNull.Value ? Int32.Parse(drwRow["id_titulo_profesional"].ToString()) : (int?)null;
                person.institucion_educativa = drwRow["institucion_educativa"].ToString();
                person.ultimo_puesto = drwRow["ultimo_puesto"].ToString();
                person.ultima_empresa = drwRow["ultima_empresa"].ToString();
                // City ids become null when the column is DBNull or negative, so -1 maps to null
                // while 0 is kept.
                person.id_ciudad_actual = drwRow["id_ciudad_actual"] != DBNull.Value && Convert.ToInt32(drwRow["id_ciudad_actual"]) >= 0? Int32.Parse(drwRow["id_ciudad_actual"].ToString()) : (int?)null;
                person.id_ciudad_nacimiento = drwRow["id_ciudad_nacimiento"] != DBNull.Value && Convert.ToInt32(drwRow["id_ciudad_nacimiento"]) >= 0 ? Int32.Parse(drwRow["id_ciudad_nacimiento"].ToString()) : (int?)null;
                person.id_ciudad_institucion = drwRow["id_ciudad_institucion"] != DBNull.Value && Convert.ToInt32(drwRow["id_ciudad_institucion"]) >= 0 ? Int32.Parse(drwRow["id_ciudad_institucion"].ToString()) : (int?)null;
                lstPeopleInfo.Add(person);
            }
            return lstPeopleInfo;
        }
        /// <summary>
        /// Collects the selected person-process ids from the view and hands them, with the selected
        /// job positions and the comparative-report flag, to the model to prepare report data.
        /// </summary>
        private void CalculateResults()
        {
            List<string> lstPeopleProcesses = this.GetPeopleProcessesCollection();
            objModel.FillDataForComparativeReport(lstPeopleProcesses, objView.JobPositionsSelected, objView.CurrentIdentity.UserID, objView.IsComparativeReport, this.objView.CurrentCompanyConfiguration.CompanyID);
        }


        #region PEOPLE INFORMATION
        private void GetPeopleForEdit()
        {
            // IsUpdatePeopleInformation is passed through to BulkEditInformation, and whatever it
            // returns is bound back to the view.
            objView.BindPeopleForEdit(objModel.BulkEditInformation(GetPeopleInformationCollection(), this.objView.IsUpdatePeopleInformation));
        }
        #endregion
        #region WEEKLY MEETING
        /// <summary>
        /// Expects objView.CurrentDataForUpdate as "relationId|statusId"; "58|3" saves status 3 for
        /// relation 58. An empty string skips the save, and anything else without two integer parts
        /// throws.
        /// </summary>
        private void ChangeStatus()
        {
            if (!objView.CurrentDataForUpdate.Equals(string.Empty))
            {
                int idPeoplePositionRel = int.Parse(objView.CurrentDataForUpdate.Split('|')[0]);
                int idStatus = int.Parse(objView.CurrentDataForUpdate.Split('|')[1]);
                // The second argument is always null from here, and ChangeProcessStatus comes
                // straight from the view.
                objModel.StatusSave(idStatus, null, idPeoplePositionRel, objView.ChangeProcessStatus, objView.CurrentIdentity.UserID);
            }
        }
        #endregion
        private void GetCompanyTest()
        {
            // Looks up the company's tests by objView.CompanyID and assigns them to the view's
            // CompanyTest property.
            objView.CompanyTest = objModel.GetCompanyTests(objView.CompanyID);
        }
        private void SearchOrganizationalLevels()
        {
            // The handler for the view's level-search event; it re-queries with the current
            // ViewAllLevels setting.
            GetOrganizationalLevels();
        }
        public void GetReportEspecialParametter()
        {
            // Creates a separate ModelTracking rather than using objModel, and passes a fixed
            // string literal together with the company id.
            objView.ViewReportEspecial = new ModelTracking().GetParametterReportEspecial(objView.CompanyID, "0wMCV6B87ukf8enh+TU0D57dF+knShBD");
        }
        //calcula las competencias de los procesos seleccionados
        public void CalculateCompetences(DataTable dtProcess)
        {
            // Rows are processed in turn, so an exception on one row stops the rest.
            ModelCompetences objCompetences = new ModelCompetences();
            foreach (DataRow drwRow in dtProcess.Select("seleccionado=true"))
                objCompetences.CalculateCompetencesResults(int.Parse(drwRow["id_persona_proceso"].ToString()), objView.CurrentCompanyConfiguration.CompanyIdCalculate, false);
        }
        //recorre todas las ppos y hace un llamado al generador de correos.
        public void SendMailsFaltantes()
        {
            ModelEnterpriseDesign ObjmodelEnterprise = new ModelEnterpriseDesign();
            List<int> personProcessIDs = ObjmodelEnterprise.GetPersonProcess(this.objView.CurrentCompanyConfiguration.CompanyID);
            foreach (int personProcessID in personProcessIDs)
            {




                // The false flag is passed unchanged to GetAccesByPersonProcess for each person
                // process.
                DataTable dtb = ObjmodelEnterprise.GetAccesByPersonProcess(personProcessID, this.objView.CurrentCompanyConfiguration.CompanyID,false);
                if (dtb.Rows.Count > 0)
                {
                    foreach (DataRow rows in dtb.Rows)
                    {
                        string Login;
                        string Password;
                        string NombreDestinatario;
                        string NombreResponsable;
                        string Cargo;
                        string dias;
                        string main_Message;

                        Login = rows["login"].ToString();
                        Password = rows["password"].ToString();
                        NombreDestinatario = rows["nombre_persona"].ToString();
                        NombreResponsable = rows["responsable"].ToString();
                        Cargo = rows["puesto"].ToString();
                        dias = rows["dias_expiracion"].ToString();
                        main_Message = rows["main_Message"].ToString();

                        // Rows with a DBNull address or an empty login are skipped, so no message
                        // is sent for them.
                        if ((rows["correo_electronico"] != System.DBNull.Value) && (rows["login"].ToString() != string.Empty))
                        {
                            string CorreoDestinatario;
                            CorreoDestinatario = rows["correo_electronico"].ToString();
                            this.objView.SendMailAccountTemplate(NombreDestinatario, CorreoDestinatario, Cargo, Login, Password, NombreResponsable, false, dias, main_Message);
                        }
                    }
                }
                else // no exite login y aun se puede hacer
                {
                    // Runs only when no access row exists. It passes null and two empty strings,
                    // and only the first returned row is used.
                    DataTable dt = ObjmodelEnterprise.GenerateLogin(personProcessID, null, string.Empty, string.Empty);

                    if (dt.Rows.Count > 0)
                    {
                        string Login;
                        string Password;
                        string NombreDestinatario;
                        string NombreResponsable;
                        string Cargo;
                        string dias;
                        string main_Message;

                        Login = dt.Rows[0]["login"].ToString();
                        Password = dt.Rows[0]["password"].ToString();
                        NombreDestinatario = dt.Rows[0]["nombre_persona"].ToString();
                        NombreResponsable = dt.Rows[0]["responsable"].ToString();
                        Cargo = dt.Rows[0]["puesto"].ToString();
                        dias = dt.Rows[0]["dias_expiracion"].ToString();
                        main_Message = dt.Rows[0]["main_Message"].ToString();
                        // Unlike the branch above, this one checks the address but not whether the
                        // generated login is empty.
                        if (dt.Rows[0]["correo_electronico"] != System.DBNull.Value)
                        {
                            string CorreoDestinatario;

                            CorreoDestinatario = dt.Rows[0]["correo_electronico"].ToString();
                            this.objView.SendMailAccountTemplate(NombreDestinatario, CorreoDestinatario, Cargo, Login, Password, NombreResponsable, false, dias, main_Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Metodo qu retrune en varible de string un viewstate para interactive
        /// </summary>
        /// <returns></returns>
        public String GetUbicacionInteractive()
        {
            // Returns the string the model produces for the current company id; the presenter
            // itself stores nothing.
            ModelEnterpriseDesign ObjmodelEnterprise = new ModelEnterpriseDesign();

            return ObjmodelEnterprise.GetUbicacionInt(this.objView.CurrentCompanyConfiguration.CompanyID);
        }

        #endregion
    }
}

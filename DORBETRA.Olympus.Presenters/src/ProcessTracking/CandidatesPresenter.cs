/*
 * Manages a vacancy's candidate list. It searches candidates with paging, adds a candidate
 * directly, looks up existing personal records, and lists and saves recruiter assignments. The
 * constructor wires six view events to these handlers. Initialize loads the vacancy role on every
 * request, and on the first request only it loads the candidates, statuses, recruiters and sharing
 * permissions. The search filters are saved as text in FiltersSearched. A page change then replays
 * the same search through SearchPeopleByPage. SearchPeople rebuilds the page list and resets the
 * page to 1 whenever the total row count changes.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class CandidatesPresenter : BasePresenter
    {
        #region MEMBER VARIABLES

        private bool blnIsPostBack = false;
        private ICandidatesView objView;
        private ModelTracking objModel;
        #endregion

        #region METHODS

        /// <summary>
        /// The postback flag is supplied by the caller and kept for the presenter's lifetime rather
        /// than read from the view.
        /// </summary>
        public CandidatesPresenter(ICandidatesView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            blnIsPostBack = isPostBack;

            objModel = new ModelTracking();

            objView.SavePerson += new Olympus.Views.ProcessTracking.Delegates.SaveHandler(ExpressAddCandidate);
            objView.AdvancedSearchPerson += new Olympus.Views.ProcessTracking.Delegates.PersonAdvancedSearchHandler(VerifyExistingCandidate);
            objView.SearchRecruiters += new Olympus.Views.ProcessTracking.Delegates.RecruitersSearchHandler(SearchRecruiters);
            objView.SaveRecruiterInformation += new Olympus.Views.ProcessTracking.Delegates.RecruiterInformationSaveHandler(SaveRecruiter);
            objView.GetVacantInformation += new Olympus.Views.ProcessTracking.Delegates.VacantInformationGetHandler(GetVacantInformationByRecruit);
            objView.SearchPeople +=new Olympus.Views.ProcessTracking.Delegates.SearchHandler(SearchPeopleSearch);
        }
        public void Initialize()
        {
            // This call sits outside the postback check, so dtResponsible is refreshed on every
            // request.
            GetVacantRol();
            if (!blnIsPostBack)
            {
                SearchPeopleSearch();
                GetCandidatesStatus();
                SearchRecruiters();
                GetSharedDocumentAutorized();
            }
        }
        public void InitializeVacantInformation()
        {
            if (!blnIsPostBack)
            {
                GetVacantInformationByRecruit();
            }
        }
        /// <summary>
        /// Returns true when the selected recruiter's id matches some id_persona among the
        /// vacancy's tracking recruiters. The filter text is built from an integer id.
        /// </summary>
        public bool ExistsRecruiterNow()
        {
            DataTable _dtbl = objModel.GetTrackingRecruitersInfo(objView.VacantID);

            DataRow[] result = _dtbl.Select("id_persona = " + objView.SelectedRecruiterID.ToString());

            if (result.Length > 0)
                return true;
            else
                return false;
        }
        public void SearchPeopleSearch()
        {
            // The filters are saved as comma-separated text so that page changes can repeat the
            // same search. CandidateName may contain commas, so SearchPeopleByPage reads the
            // fields after it from the end.
            StringBuilder strFiltersSearched = new StringBuilder();

            strFiltersSearched.Append(objView.RecruiterID.ToString());
            strFiltersSearched.Append(",");
            strFiltersSearched.Append(objView.CandidateName);
            strFiltersSearched.Append(",");
            // Dates use dd/MM/yyyy to match the ParseExact calls in SearchPeopleByPage, and a null
            // date becomes an empty field.
            strFiltersSearched.Append(objView.BeginDate == null ? string.Empty : ((DateTime)objView.BeginDate).ToString("dd/MM/yyyy"));
            strFiltersSearched.Append(",");
            strFiltersSearched.Append(objView.EndDate == null ? string.Empty : ((DateTime)objView.EndDate).ToString("dd/MM/yyyy"));
            strFiltersSearched.Append(",");
            strFiltersSearched.Append(objView.CandidateStatusID == null ? string.Empty : ((int)objView.CandidateStatusID).ToString());
            strFiltersSearched.Append(",");
            strFiltersSearched.Append(objView.VacantID.ToString());
            objView.FiltersSearched = strFiltersSearched.ToString();

            SearchPeople(objView.RecruiterID, objView.CandidateName, objView.BeginDate, objView.EndDate, objView.CandidateStatusID, objView.VacantID);
        }
        public void SearchPeopleByPage()
        {
            string[] filtersSearchedArray = objView.FiltersSearched.Split(',');
            int intFieldCount = filtersSearchedArray.Length;
            int recruiterID = Convert.ToInt32(filtersSearchedArray[0]);
            // The name spans every field between the first one and the last four. For example,
            // "3,a,b,,,,7" splits into 7 parts. The name is then 2 parts from index 1, giving
            // "a,b". Indexes 3 to 5 are empty, so both dates and the status are null, and the
            // vacancy is 7.
            string candidateName = string.Join(",", filtersSearchedArray, 1, intFieldCount - 5);
            DateTime? beginDate = filtersSearchedArray[intFieldCount - 4].Length == 0 ? null : (DateTime?)DateTime.ParseExact(filtersSearchedArray[intFieldCount - 4], "dd/MM/yyyy", null);
            DateTime? endDate = filtersSearchedArray[intFieldCount - 3].Length == 0 ? null : (DateTime?)DateTime.ParseExact(filtersSearchedArray[intFieldCount - 3], "dd/MM/yyyy", null);
            int? candidateStatusID = filtersSearchedArray[intFieldCount - 2].Length == 0 ? null : (int?)Convert.ToInt32(filtersSearchedArray[intFieldCount - 2]);            
            int vacantID = Convert.ToInt32(filtersSearchedArray[intFieldCount - 1]);

            SearchPeople(recruiterID, candidateName, beginDate, endDate, candidateStatusID, vacantID);
        }
        public void SearchPeople(int recruiterID, string candidateName, DateTime? beginDate, DateTime? endDate, int? candidateStatusID, int vacantID)
        {
            //Get rows counter for recruiter advanced candidates search
            int intRowCounter = objModel.GetPeopleOfRecruiterCounter(recruiterID, candidateName, beginDate, endDate, candidateStatusID, vacantID);

            if (intRowCounter > 0)
            {
                // When the count equals the stored TotalRows, the current page and the page list
                // are kept. This lets paging through the same result set keep its position.
                if (objView.TotalRows != intRowCounter)
                {
                    objView.TotalRows = intRowCounter;
                    objView.CurrentPage = 1;

                    // The integer division already truncates, and a remainder adds one page. For
                    // example, 23 rows with MaxRows 10 give 2 pages plus 1, so 3.
                    int pagesCounter = Convert.ToInt32(intRowCounter / objView.MaxRows);
                    if (intRowCounter % objView.MaxRows > 0)
                        pagesCounter = pagesCounter + 1;

                    Dictionary<string, string> objDictionary = new Dictionary<string, string>();
                    for (int i = 1; i <= pagesCounter; i++)
                        objDictionary.Add(i.ToString(), i.ToString());

                    objView.BindPagesList(objDictionary);
                }
            }
            else
                objView.TotalRows = intRowCounter;

            //Get people by advanced candidates search and assign to control's data source
            objView.PeopleBind(objModel.GetPeopleOfRecruiter(recruiterID, candidateName, beginDate, endDate, candidateStatusID, vacantID, objView.CurrentPage, objView.MaxRows));
        }
        /// <summary>
        /// Reads the first row without checking, so an empty table throws. The biligue value must
        /// parse as "True" or "False".
        /// </summary>
        public void GetOrganizationalLevelByPosition()
        {
            DataTable _dtOrganizationalLevel = objModel.GetOrganizationalLevelByPosition(objView.CurrentCompanyConfiguration.CompanyID, 0, objView.VacantID, false);

            objView.OrganizationalLevelID = int.Parse(_dtOrganizationalLevel.Rows[0]["id_nivel_organizacional"].ToString());
            objView.OrgLevBilingual = bool.Parse(_dtOrganizationalLevel.Rows[0]["biligue"].ToString());

        }
        /// <summary>
        /// The company's share setting and the current user's recruiter and responsible
        /// authorization for the vacancy are all passed in one call.
        /// </summary>
        private void GetSharedDocumentAutorized()
        {
            objView.BindPermission(objModel.GetpermissionShareDocuments(objView.CurrentCompanyConfiguration.CompanyID),
                               objModel.IsRecruiterAuthorized(objView.CurrentIdentity.UserID, objView.VacantID), 
                               objModel.IsResponsibleAuthorized(objView.CurrentIdentity.UserID, objView.VacantID));
        }
        private void GetCandidatesStatus()
        {
            objView.PeopleStatusBind(objModel.GetPeopleStatus());
        }
        private void GetVacantInformationByRecruit()
        {
            objView.VacantInformationBind(objModel.GetVacantInformationByRecruit(objView.CurrentIdentity.Id_Persona, objView.VacantID));
        }

        /// <summary>
        /// After saving, the search is run again with the view's current filters. This rewrites
        /// FiltersSearched and refreshes the list and the page count.
        /// </summary>
        private void ExpressAddCandidate()
        {
            int returnValue;
            returnValue = objModel.SavePersonProcess(objView.PersonID, objView.PersonalIdentifier, objView.FirstName, objView.MiddleName, objView.FirstLastName, objView.SecondLastName, objView.Gender, objView.BirthdayDate, objView.Email, objView.CurrentIdentity.Id_Persona, objView.CurrentCompanyConfiguration.CompanyID, objView.VacantID);

            SearchPeopleSearch();
        }

        /// <summary>
        /// The birthday is passed as culture-dependent short-date text or as null. The result
        /// replaces the view's PersonalInformationSource.
        /// </summary>
        private void VerifyExistingCandidate(string personalIdentifier, string firstName, string middleName, string firstLastName, string secondLastName, string email, string gender, DateTime? birthDay, int companyID)
        {
            objView.PersonalInformationSource = objModel.GetPersonalInformation(personalIdentifier, firstName, middleName, firstLastName, secondLastName, birthDay == null ? null : birthDay.Value.ToShortDateString(), email, gender, companyID, null);
        }

        private void GetVacantRol()
        {
            objView.dtResponsible =  objModel.GetVacantRol(objView.VacantID, objView.CurrentIdentity.Id_Persona);
        }
        /// <summary>
        /// Filtering by AllRecruiters and the current RecruiterID is left to the model. The table
        /// is converted with the inherited GetDictionary before binding.
        /// </summary>
        private void SearchRecruiters()
        {
            DataTable dt = objModel.GetEmployeesForRecruiterEdit(objView.CurrentCompanyConfiguration.CompanyID, objView.VacantID, objView.RecruiterID, objView.AllRecruiters);
            objView.RecruitersBind(GetDictionary(dt));
        }

        /// <summary>
        /// The fourth argument adds RecruiterContractedCandidates to the selected work places
        /// number. For example, 5 selected and 2 contracted pass 7.
        /// </summary>
        private void SaveRecruiter()
        {
            objModel.SaveRecruiterInformation(objView.SelectedRecruiterID, objView.RecruiterID, objView.SelectedEndDate, objView.SelectedWorkPlacesNumber + objView.RecruiterContractedCandidates, objView.VacantID);
        }
        #endregion
    }
}

using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
	/// <summary>
	/// Provides the necessary data for the Vacancy Information page
	/// </summary>
	public class VacancyInformationPresenter : BasePresenter
	{
        #region
        /// <summary>
        /// Verifies if is postback
        /// </summary>
        private bool blnIsPostBack;
        /// <summary>
        /// Vacancy view to be connected
        /// </summary>
        private IVacancyInformationView objView;
        /// <summary>
        /// Model to be connected
        /// </summary>
        private ModelTracking objModel;

		public VacancyInformationPresenter(IVacancyInformationView view, bool postBack) : base(view)
		{
			objView = view;
			blnIsPostBack = postBack;
			objModel = new ModelTracking();
			// Subscribes the page's save, search and interviewer-deletion events to this
			// presenter.
			objView.SaveHandler += SaveVacancy;
			objView.SearchRecruiters += GetRecruitersInformation;
			objView.SearchVacancyHeads += GetHeadsVacancy;
			objView.SearchGeneralResponsibles += GetGeneralResponsibles;
			objView.SearchInterviewersHeads += GetInterviewersInfo;
			objView.SearchInterviewers += GetInterviewers;
			objView.InterviewerCanBeDeletedEvent += InterviewerCanBeDeleted;
		}
        #endregion

        #region Main Methods
		/// <summary>
		/// Launches the gathering of data to show in the page
		/// </summary>
		public void Initialize()
		{
			if (!blnIsPostBack)
			{
				GetVacancy();
				GetVacancyStatus();
			}
		}

		/// <summary>
		/// Loads the information referent to the vacancy
		/// </summary>
		private void GetVacancy()
		{
			// The vacancy is loaded for the current person, so the result can depend on who is
			// viewing it.
			objView.VacancyInformationSource = objModel.GetTrackingInformation(objView.VacancyID, objView.CurrentIdentity.Id_Persona);
		}
		/// <summary>
		/// Sets the Recruiters datagrid's datasource
		/// </summary>
		private void GetRecruitersInformation()
		{
			objView.RecruitersInformationBind(objModel.GetTrackingRecruitersInfo(objView.VacancyID));
		}

		/// <summary>
		/// Sets the Interviewers datagrid's datasource
		/// </summary>
		private void GetInterviewersInfo()
		{
			objView.InterviewersInformationBind(objModel.GetInterviewersInfo(objView.VacancyID));
		}

		/// <summary>
		/// Gets the necessary interviewers
		/// </summary>
		private void GetInterviewers()
		{
			// The same model lookup serves interviewers and vacancy heads; only the flag from the
			// view differs.
			objView.InterviewersBind(objModel.GetTrackingChiefOrInterviewers(objView.CurrentCompanyConfiguration.CompanyID, objView.AllInterviewers));
		}

		/// <summary>
		/// Determine if the interviewer can be deleted from the vacancy
		/// </summary>
		private void InterviewerCanBeDeleted()
		{
			objView.InterviewerCanBeDeleted(objModel.InterviewerCanBeDeleted(objView.Entrevistador, objView.VacancyID));
		}

		/// <summary>
		/// Save the information
		/// </summary>
		private void SaveVacancy()
		{
			// VacancyHeadID is read with .Value, so saving needs a selected vacancy head, or it
			// throws.
			objModel.UpdateTrackingInformation(objView.VacancyID, objView.VacancyStatusID, objView.GeneralResponsibleID, objView.VacancyHeadID.Value, objView.VacancyAlias, false);
			// Interviewers are saved right after the vacancy fields, as a separate call.
			objModel.UpdateInterviewersVacancy(objView.VacancyID, objView.InterviewersDataSource);
		}

		/// <summary>
		/// Gets the status of the process from the datasource to bind to the control
		/// </summary>
		private void GetVacancyStatus()
		{
			objView.VacancyStatusBind(objModel.GetTrackingStatus());
		}

		/// <summary>
		/// Sets the GeneralResponsibles control's datasource
		/// </summary>
		private void GetGeneralResponsibles()
		{
			objView.GeneralResponsiblesBind(objModel.GetTrackingResponsibles(objView.CurrentCompanyConfiguration.CompanyID, objView.AllResponsibles));
		}

		/// <summary>
		/// Sets the VacancyHead control's datasource
		/// </summary>
		private void GetHeadsVacancy()
		{
			objView.VacancyHeadsBind(objModel.GetTrackingChiefOrInterviewers(objView.CurrentCompanyConfiguration.CompanyID, objView.AllVacancyHeads));
		}
        #endregion

		/// <summary>
		/// Roles a person can have in a vacancy
		/// </summary>
		private enum VacancyRol : int
		{
			GeneralResponsible = 1,
			VacancyHeads = 2,
		}
	}
}

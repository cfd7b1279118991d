#region  Imports

using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;

#endregion

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    /// <summary>
    /// Provides data management methods for the JobGroup Page.
    /// </summary>
    public class JobGroupPresenter : BasePresenter
    {

        #region Class-Level Declaration Section
        /// <summary>
        /// Determines if it is a postback.
        /// </summary>
        private bool blnPostBack;

        /// <summary>
        /// Reference to the view (IJobGroup)
        /// </summary>
        private IJobGroup objView;

		private EnterpriseDesignBusinessComponent objBusinessComponent;
        #endregion

        #region Constructors

        /// <summary>
        /// Overloaded method. Creates a new instance of the class "JobGroupPresenter" in order to select information data.
        /// </summary>
        /// <param name="view">Data interface of the page.</param>
        /// <param name="isPostback">Determines if it is a postback.</param>
        public JobGroupPresenter(IJobGroup view, bool isPostback)
            : this(view, new EnterpriseDesignBusinessComponent(), isPostback)
        {

        }

		/// <summary>
		/// Constructor of the Presentar Class.
		/// </summary>
		/// <param name="view">Reference to the view</param>
		public JobGroupPresenter(IJobGroup view, EnterpriseDesignBusinessComponent bizCom, bool isPostback) : base(view)
		{
			objView = view;
            blnPostBack = isPostback;
			objBusinessComponent = bizCom;
			// Wires the view's save, search and status events to this presenter, so the handlers
			// run whenever the view raises them.
			objView.JobGroupSave += new JobGroupSaveHandler(JobGroupSave);
			objView.JobGroupSearch += new JobGroupSearchHandler(GetJobGroupList);
			objView.JobGroupUpdateStatus += new JobGroupUpdateStatusHandler(JobGroupUpdateStatus);
		}

		#endregion

		#region Main Methods

		/// <summary>
		/// Initializes the information bussiness to be displayed,
		/// </summary>
		public void Initialize()
		{

			if (!blnPostBack)
			{
				GetJobGroupList();
			}
		}

		/// <summary>
		/// Method for calling the JobGroup Save method of the business logic.
		/// </summary>
		public void JobGroupSave()
		{
			objBusinessComponent.SaveJobGroup(objView.CurrentCompanyConfiguration.CompanyID, objView.JobGroupID, objView.Name, objView.Active, objView.CurrentIdentity.UserID);

		}

		/// <summary>
		///  Method to obtain information, in this case the jobgroups.
		/// </summary>
		public void GetJobGroupList()
		{
			objView.JobGroupListBind((object)objBusinessComponent.GetJobGroup(objView.CurrentCompanyConfiguration.CompanyID, false));
		}

		/// <summary>
		/// Method to update the status of the selected jobgroup.
		/// </summary>
		public void JobGroupUpdateStatus(int JobGroupID)
		{
			objBusinessComponent.JobGroupUpdateStatus(JobGroupID);
		}

		/// <summary>
		/// Method to validate the name of the jobgroup in the database.
		/// </summary>
		public bool ValidateJobGroupName(string Name)
		{
			// An existing job group (ID above 0) is accepted without a name check, so a rename is
			// never checked for duplicates.
			if (objView.JobGroupID > 0)
			{
				return true;
			}
			else
			{
				// A new group needs a non-empty name that is not already found for the current
				// company; any non-null lookup result counts as a duplicate.
				if (string.IsNullOrEmpty(Name))
					return false;

				object result = objBusinessComponent.ValidateJobGroupName(objView.CurrentCompanyConfiguration.CompanyID, Name);

				if (result != null)
					return false;

				return true;
			}
		}

		#endregion
    }
}

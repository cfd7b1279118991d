/*
 * Shows a comment form for one module: the module id from the request is kept in a hidden field,
 * the presenter is built on every load with this page as its view, and the save button raises
 * SaveComments. The presenter reads ModuleID, SendEmail and the trimmed comment text through the
 * view properties and writes the module and user names into labels. ConfigurePage must run before
 * the presenter is created so that ModuleID can already be read during Initialize.
 */
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;

namespace DORBETRA.Olympus.Application.Common
{
    /// <summary>
    /// Comments
    /// </summary>
    public partial class Comments : BasePage, ICommentsView
    {
        #region Methods
        /// <summary>
        /// Configure the page
        /// </summary>
        private void ConfigurePage()
        {
            // When the request has no ModuleID the hidden field keeps its posted-back value, so
            // the id survives postbacks that do not repeat it.
            if (Request["ModuleID"] != null)
            {
                hdfModuleID.Value = Request["ModuleID"].ToString();
            }
        }
        #endregion

        #region Attributes
        private CommentsPresenter objPresenter = null;
        #endregion

        #region Events
        /// <summary>
        /// Page Load
        /// </summary>
        /// <param name="sender">Option selected</param>
        /// <param name="e">EventArgs</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            ConfigurePage();
            // A new presenter is created on every request, including postbacks, and it receives
            // IsPostBack so it can tell a first load from a postback.
            objPresenter = new CommentsPresenter(this, IsPostBack);
            objPresenter.Initialize();
        }

        /// <summary>
        /// Save Favorites event
        /// </summary>
        /// <param name="sender">Option selected</param>
        /// <param name="e">EventArgs</param>
        protected void btnSaveFavorites_Click(object sender, System.EventArgs e)
        {
            // If no handler is attached, nothing is saved and the typed text stays in the box.
            if (SaveComments != null)
            {
                SaveComments();
                // The box is cleared only after the handler returns, so a handler that throws
                // leaves the text in place.
                txtComment.Text = "";
            }

        }
        #endregion

        #region ICommentsView
        public int ModuleID
        {
            get
            {
                // int.Parse throws if the hidden field is empty or not numeric, so this needs a
                // page that was first opened with a numeric ModuleID.
                return int.Parse(hdfModuleID.Value);
            }
        }

        public bool SendEmail
        {
            get
            {
                return false;
            }
        }

        public string CommentsMessage
        {
            get
            {
                return txtComment.Text.Trim();
            }
        }

        public string ModuleName
        {
            set
            {
                lblModuleName.Text = value;
            }
        }

        public string UserName
        {
            set
            {
                lblUserFullName.Text = value;
            }
        }

        public event SaveHandler SaveComments;
        #endregion
    }
}

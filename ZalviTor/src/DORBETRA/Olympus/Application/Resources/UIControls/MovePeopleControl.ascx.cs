/*
 * Lets the user pick a target process, and optionally a segment and a resource, for people listed
 * in a hidden field, and acts as the view for MovePeopleControlPresenter. Page_Load creates
 * SecObj, trims the radio options and then creates and initializes the presenter. User actions
 * raise the SearchProcesses, SearchSegments, SearchProcessResources and MovePeople events, and the
 * public Bind methods fill the drop-downs. Radio option 1 is the vacancy option. It is removed in
 * consultancy or lite mode, so every read of Items[1] is guarded by those same two flags. Members
 * that read SecObj need Page_Load to have run first.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class MovePeopleControl : System.Web.UI.UserControl, IMovePeopleControlView
    {
        #region Attributes
        /// <summary>
        /// Recreated on every Page_Load with the current postback flag.
        /// </summary>
        private MovePeopleControlPresenter objPresenter;
        /// <summary>
        /// Its ProductLite flag decides whether radio option 1 exists. It is null until Page_Load
        /// assigns it.
        /// </summary>
        private SecurityManager.Security.SecurityController SecObj;
        #endregion

        #region Functions

        /// <summary>
        /// Removes radio option 1 in consultancy or lite mode. The Count &gt; 1 checks make it run
        /// only once per list: with two items and both flags true, the first branch leaves one item
        /// and the second check fails.
        /// </summary>
        private void ConfigureControl()
        {
            if (IsForConsultancy)
            {
                if (this.rblProcessOptions.Items.Count > 1)
                    this.rblProcessOptions.Items.RemoveAt(1);
            }

            if (SecObj.ProductLite)
                if (this.rblProcessOptions.Items.Count > 1)
                    this.rblProcessOptions.Items.RemoveAt(1);
        }


        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when a process is chosen, a recruiter is chosen if vacancy mode is on,
        /// and MovePeople has a subscriber. If there is no subscriber it returns false and shows no
        /// message.
        /// </summary>
        public bool MoveCurrentPeople()
        {
            bool blnResult = false;
            // Index 0 is not accepted as a process choice.
            if (this.ddlProcessList.SelectedIndex > 0)
            {

                #region Validacion al seleccionar candidatos y vacante
                if (IsSelectedVacancy)
                {
                    if (ddlProcessResource.SelectedIndex > 0)
                        blnResult = true;
                    else
                    {
                        (this.Page as BasePage).ExecuteScriptInUpdatePanel("alert('Usted seleccionó una Vacante, por lo cual debe seleccionar el reclutador al cual asignar a la(s) persona(s).');");
                        // Returning here stops the move when a vacancy has no recruiter.
                        return false;
                    }
                }
                else
                    blnResult = true;
                #endregion

                if (blnResult)
                {
                    if (this.MovePeople != null)
                    {
                        this.MovePeople();
                        // Items[1] is only touched when neither consultancy nor lite mode removed
                        // it, matching ConfigureControl.
                        this.rblProcessOptions.Items[0].Selected = false;
                        if (!IsForConsultancy)
                            if(!SecObj.ProductLite)
                                this.rblProcessOptions.Items[1].Selected = false;
                        // Clearing the lists and labels after a move keeps stale choices from
                        // being reused in the next move.
                        this.ddlProcessList.Items.Clear();
                        this.ddlProcessResource.Items.Clear();
                        lblProcessTitle.Text = "---";
                        lblProcessResource.Text = "---";
                        (this.Page as BasePage).ExecuteScriptInUpdatePanel("alert('Las persona(s) han sido cambiada(s).');");
                        return true;
                    }
                }
            }
            else
            {
                (this.Page as BasePage).ExecuteScriptInUpdatePanel("alert('Debe seleccionar un tipo de proceso.');");
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike the reset in MoveCurrentPeople, this selects the vacancy option when it exists.
        /// It also hides the change-only-event checkbox in consultancy mode.
        /// </summary>
        public void ClearControls()
        {
            ddlProcessList.Items.Clear();
            ddlProcessResource.Items.Clear();
            rblProcessOptions.Items[0].Selected = false;
            if (!IsForConsultancy)
            {
                if(!SecObj.ProductLite)
                    rblProcessOptions.Items[1].Selected = true;
                chkChangeOnlyEvent.Visible = true;
            }
            else
                chkChangeOnlyEvent.Visible = false;
            lblProcessTitle.Text = "---";
            lblProcessResource.Text = "---";
            lblTotalPeopleToMove.Text = string.Empty;
            chkChangeOnlyEvent.Checked = false;
        }
        #endregion

        #region Extends

        /// <summary>
        /// SecObj must be set before ConfigureControl and before the presenter initializes, because
        /// IsSelectedVacancy reads SecObj.ProductLite. ConfigureControl runs on postbacks too, and
        /// its count checks stop it removing a second item.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SecObj = new SecurityManager.Security.SecurityController();
            ConfigureControl();
            objPresenter = new MovePeopleControlPresenter(this, this.IsPostBack);
            objPresenter.Initialize();
        }

        /// <summary>
        /// Option 0 shows the segment list and asks for segments before processes. Any other option
        /// hides segments and empties the resource list, since resources depend on the option. The
        /// checkbox is reset only outside vacancy mode.
        /// </summary>
        protected void rblProcessOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SearchProcesses != null)
            {
                if (this.rblProcessOptions.Items[0].Selected)
                {
                    this.ddlSegmentList.Visible = true;
                    this.lblSegmentTitle.Visible = true;
                    SearchSegments();
                    this.SearchProcesses();
                }
                else
                {
                    this.SearchProcesses();
                    this.ddlSegmentList.Visible = false;
                    this.lblSegmentTitle.Visible = false;
                    this.lblProcessResource.Text = "---";
                    ddlProcessResource.Items.Clear();
                }
                if (!IsSelectedVacancy)
                {
                    chkChangeOnlyEvent.Visible = true;
                    chkChangeOnlyEvent.Checked = false;
                }
            }
        }

        /// <summary>
        /// Resources depend on the chosen process, so they are fetched again on each change.
        /// </summary>
        protected void ddlProcessList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SearchProcessResources != null)
                this.SearchProcessResources();
        }

        public void BindSegmentsList(Dictionary<string, string> data)
        {
            (this.Page as BasePage).SetDictionaryInList(this.ddlSegmentList, data, SelectionOptions.Todos);
        }
        /// <summary>
        /// A segment change also reloads resources.
        /// </summary>
        protected void ddlSegmentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SearchProcessResources();
        }
        #endregion

        #region Properties
        public int PersonID
        {
            get { return (this.Page as BasePage).CurrentIdentity.Id_Persona; }
        }

        public int CompanyID
        {
            get { return (this.Page as BasePage).CurrentCompanyConfiguration.CompanyID; }
        }

        /// <summary>
        /// int.Parse throws if the selected value is not numeric, so this needs a real selection.
        /// </summary>
        public int ProcessID
        {
            get
            {
                return int.Parse(this.ddlProcessList.SelectedValue);
            }
            set
            {
                this.ddlProcessList.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Index 0 maps to null, and any other index is parsed from the selected value.
        /// </summary>
        public int? ProcessResourceID
        {
            get
            {
                if (this.ddlProcessResource.SelectedIndex == 0)
                    return null;
                return int.Parse(this.ddlProcessResource.SelectedValue);
            }
            set
            {
                this.ddlProcessResource.SelectedValue = value.ToString();
            }
        }
        /// <summary>
        /// Kept in a hidden field so it survives postbacks. An empty value means false, and
        /// anything else goes through bool.Parse, which accepts "True" or "False".
        /// </summary>
        public bool IsForConsultancy
        {
            get
            {
                if (hdnForConsultancy.Value.Equals(string.Empty))
                    return false;
                else
                    return bool.Parse(hdnForConsultancy.Value);
            }
            set
            {
                hdnForConsultancy.Value = value.ToString();
            }
        }
        /// <summary>
        /// Returns false whenever ConfigureControl removed option 1, so Items[1] is only read when
        /// it exists.
        /// </summary>
        public bool IsSelectedVacancy
        {
            get
            {
                if (this.IsForConsultancy)
                    return false;
                else if (SecObj.ProductLite)
                    return false;
                return this.rblProcessOptions.Items[1].Selected;
            }
        }

        public bool ShowPsychometrics
        {
            get
            {
                return (this.Page as BasePage).ShowPsychometrics;
            }
        }

        public bool ShowCompetences
        {
            get
            {
                return (this.Page as BasePage).ShowCompetences;
            }
        }
        public bool ChangeOnlyEvent
        {
            get
            {
                return chkChangeOnlyEvent.Checked;
            }
        }
        /// <summary>
        /// The setter also shows a count of comma-separated entries, so "4,9,12" shows 3. An empty
        /// value leaves the previous count on the label.
        /// </summary>
        public string DataForMove
        {
            get
            {
                return this.hdnDataForMove.Value;
            }
            set
            {
                hdnDataForMove.Value = value;
                if (!hdnDataForMove.Value.Equals(string.Empty))
                    lblTotalPeopleToMove.Text = value.Split(',').Length.ToString();
            }
        }
        /// <summary>
        /// Index 0 maps to null, as in ProcessResourceID.
        /// </summary>
        public int? SegmentID
        {
            get
            {
                if (this.ddlSegmentList.SelectedIndex == 0)
                    return null;
                return int.Parse(this.ddlSegmentList.SelectedValue);
            }
            set
            {
                this.ddlSegmentList.SelectedValue = value.ToString();
            }
        }
        #endregion

        #region Bind Methods
        public void BindProcesses(Dictionary<string, string> data)
        {
            (this.Page as BasePage).SetDictionaryInList(this.ddlProcessList, data, SelectionOptions.Seleccione);
            // The label follows the mode chosen when processes are bound: vacancies in vacancy
            // mode, events otherwise.
            lblProcessTitle.Text = IsSelectedVacancy ? "Vacantes" : "Eventos";
        }
        public void BindProcessingResources(Dictionary<string, string> data)
        {
            (this.Page as BasePage).SetDictionaryInList(this.ddlProcessResource, data, SelectionOptions.Seleccione);
            lblProcessResource.Text = IsSelectedVacancy ? "Reclutadores" : "Puestos";
        }
        #endregion

        #region Events
        /// <summary>
        /// MovePeople is raised only from MoveCurrentPeople, after validation passes.
        /// </summary>
        public event SaveHandler MovePeople;
        public event SearchHandler SearchProcesses;
        public event SearchHandler SearchProcessResources;
        public event SearchHandler SearchSegments;
        #endregion



    }
}

/*
 * Drives a candidate-tracking page for one person process: it reads PersonID and PersonProcessID
 * from the query string and hands them, with the company and user, to the child controls for
 * personal data, documents, psychometric tests, interviews and history. It then builds a presenter
 * around itself and calls Initialize, which fills the view through the properties declared here.
 * Only after that does it copy the interview job position and bilingual flag to the psychometric
 * control and apply ConfigurePage. Saving status first asks the presenter for other open
 * processes, then raises StatusSave, reloads candidate data and refreshes the test and interview
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SecurityManager;

using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Application.ProcessTracking;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Application.Resources;

namespace ZalviTor.ProcessTracking.CandidatesManagement
{
    public partial class Candidate_Personal_Information : BasePage, ICandidate_Personal_InformationView
    {
        /// <summary>
        /// PersonProcessID is filled from the query string on every load; VacancyID is only changed
        /// through its property.
        /// </summary>
        private int intPersonProcessID;
        private int intVacancyID;
        /// <summary>
        /// Created anew in every Page_Load; the button handlers run after Load and use this
        /// instance.
        /// </summary>
        private Candidate_Personal_InformationPresenter objPresenter;

        #region Properties
        public int PersonProcessID
        {
            get { return intPersonProcessID; }
            set { intPersonProcessID = value; }
        }
        public int VacancyID
        {
            get { return intVacancyID; }
            set { intVacancyID = value; }
        }
        /// <summary>
        /// Stored in the interview control, so Page_Load can pass it to the psychometric control
        /// only after the presenter's Initialize has set it.
        /// </summary>
        public int InterviewJobPositionID
        {
            get { return InterviewProgramingControl.JobPositionID; }
            set { InterviewProgramingControl.JobPositionID = value; }
        }
        /// <summary>
        /// Only toggles the retake button; ConfigurePage hides it again afterwards when the person
        /// status is 4 or 5.
        /// </summary>
        public bool IsClosedProcess
        {
            set
            {
                btnRetake.Visible = value;
            }
        }
        public string PersonName
        {
            set
            {
                lblCandidateName.Text = value;
            }
        }
        public string PersonalIdentifier
        {
            set
            {
                lblPersonalIdentifier.Text = value;
            }
        }
        public string VacancyAlias
        {
            set
            {
                lblAlias.Text = value;
            }
        }
        public string VacancyJobPosition
        {
            set
            {
                lblJobPosition.Text = value;
            }
        }
        public int PersonStatusID
        {
            get
            {
                // An empty selected value yields 0 instead of a parse.
                return ddlEstatusPersona.SelectedValue != "" ?
                        int.Parse(ddlEstatusPersona.SelectedValue) : 0;
            }
            set
            {
                // The value is matched against the item values already in the list.
                ddlEstatusPersona.SelectedValue = value.ToString();
            }
        }
        public string Dictamen
        {
            get
            {
                // Returns the visible text of the selected item, while the setter works through
                // item values.
                return ddlDictamen.SelectedItem.Text;
            }
            set
            {
                // Maps text to item values, e.g. "No Recomendable" selects "2"; any other text,
                // null included, selects "0".
                switch (value)
                {
                    case "Recomendable":
                        this.ddlDictamen.SelectedValue = "1";
                        break;
                    case "No Recomendable":
                        this.ddlDictamen.SelectedValue = "2";
                        break;
                    default:
                        this.ddlDictamen.SelectedValue = "0";
                        break;
                }
            }
        }
        public int ProcessStatusID
        {
            get
            {
                // Parsed without an empty check, so the list must already be bound with numeric
                // values.
                return int.Parse(ddlEstatusProceso.SelectedValue);
            }
            set
            {
                ddlEstatusProceso.SelectedValue = value.ToString();
            }
        }
        public bool IsEvento
        {
            get
            {
                // The hidden field carries the flag across postbacks; an empty field reads as
                // false.
                if (this.HdnIsEvento.Value != "")
                    return bool.Parse(this.HdnIsEvento.Value);
                else
                    return false;
            }
            set
            {
                this.HdnIsEvento.Value = value.ToString();
            }
        }
        public int RecruiterID
        {
            get
            {
                // Read from the session on each access rather than kept on the page.
                return UIUtils.ParseInt(GetSessionValue("RecruiterId").ToString(), 0);
            }
        }
        public bool ViewDictamen
        {
            get
            {
                // Kept in ViewState so it survives postbacks; a missing key reads as false.
                return this.ViewState["Dictamen"] != null && bool.Parse(this.ViewState["Dictamen"].ToString());
            }
            set
            {
                this.ViewState["Dictamen"] = value;
            }
        }
        public bool AvailableWP
        {
            get
            {
                // An empty field reads as true, unlike the other hidden-field flags, which default
                // to false.
                if (hdfAvailableWP.Value.ToString() != "")
                    return bool.Parse(hdfAvailableWP.Value.ToString());
                else
                    return true;
            }
            set
            {
                hdfAvailableWP.Value = value.ToString();
            }
        }
        public bool OrgLevBilingual
        {
            get
            {
                // An empty field reads as false instead of being parsed.
                return !hdnOrgLevBilingual.Value.Equals(string.Empty) && bool.Parse(hdnOrgLevBilingual.Value);
            }
            set
            {
                hdnOrgLevBilingual.Value = value.ToString();
            }
        }
        public int OrganizationalLevelID
        {
            get
            {
                // Parsed without an empty check, so the field must have been set before it is
                // read.
                return int.Parse(hdnOrgLevel.Value);
            }
            set
            {
                hdnOrgLevel.Value = value.ToString();
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Configura la página dependiendo de : Show psicometricos
        /// 
        /// </summary>
        private void ConfigurePage()
        {
            tabPsi.Visible = ShowPsychometrics;
            tabEnt.Visible = ShowInterview;
            ddlDictamen.Visible = ViewDictamen;
            lblDictamen.Visible = ViewDictamen;

            // Uses tab 1 only when psychometrics are hidden and interviews shown, so the active
            // tab is a visible one; otherwise tab 0.
            if (!ShowPsychometrics && ShowInterview)
                tabPersonProcesses.ActiveTabIndex = 1;
            else
                tabPersonProcesses.ActiveTabIndex = 0;
            // Runs after Initialize, so for person status 4 or 5 it overrides whatever
            // IsClosedProcess set on the retake button.
            if (PersonStatusID == 4 || PersonStatusID == 5) btnRetake.Visible = false;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Clears this session's stored test schedule on a first request so an earlier visit's
            // schedule is not reused.
            if (!IsPostBack)
                Session.Remove("TEST_SCHEDULE_" + Session.SessionID);

            // A missing parameter becomes 0.
            PersonProcessID = Request["PersonProcessID"] == null ? 0 : int.Parse(Request["PersonProcessID"].ToString());

            Personal_info.CurrentCompany = CurrentCompanyConfiguration;
            Personal_info.CurrentUser = CurrentIdentity;
            Personal_info.LanguageID = LanguageID;
            Personal_info.PersonID = Request["PersonID"] == null ? 0 : int.Parse(Request["PersonID"].ToString());
            Personal_info.PersonProcessID = PersonProcessID;

            ctrlAddDocuments.PersonID = Request["PersonID"] == null ? 0 : int.Parse(Request["PersonID"].ToString());
            ctrlAddDocuments.CurrentCompany = CurrentCompanyConfiguration;

            PsicometricProgrammingControl.PersonProcessID = PersonProcessID;
            PsicometricProgrammingControl.IsPagePostBack = IsPostBack;
            PsicometricProgrammingControl.CurrentUser = CurrentIdentity;
            PsicometricProgrammingControl.CurrentCompany = CurrentCompanyConfiguration;


            InterviewProgramingControl.PersonProcessID = PersonProcessID;
            InterviewProgramingControl.CompanyID = CurrentCompanyConfiguration.CompanyID;

            InterviewProgramingControl.RutaReportProf = "../../Reportes/ghEntrevistaProfesional.ashx?personProcesID=";
            CtrlHistorico.PersonID = Request["PersonID"] == null ? 0 : int.Parse(Request["PersonID"].ToString());
            CtrlHistorico.AffectedPersonProcessID = PersonProcessID;
            CtrlHistorico.IsTracking = true;

            // The handler is attached on every request because event wiring is not kept between
            // requests.
            Page.PreRender += new EventHandler(Page_PreRender);

            // The presenter is told whether this is a postback so Initialize can decide what to
            // load.
            objPresenter = new Candidate_Personal_InformationPresenter(this, IsPostBack);

            objPresenter.Initialize();

            // Must follow Initialize: the job position is read from the interview control, which
            // the presenter fills through InterviewJobPositionID.
            PsicometricProgrammingControl.JobPositionID = InterviewJobPositionID;
            PsicometricProgrammingControl.OrgLevBilingual = OrgLevBilingual;
            PsicometricProgrammingControl.DisplayHideLanguageControl();

            // Takes the name that Initialize wrote into the label through PersonName.
            ctrlAddDocuments.PersonName = lblCandidateName.Text;

            if (!IsPostBack)
            {
                // The interview control is loaded only on the first request and only when
                // interviews are shown.
                if (this.ShowInterview)
                    InterviewProgramingControl.LoadInterviewControl(false);
            }
            ConfigurePage();
        }

        // Evento que se lanza antes de cargar la página
        void Page_PreRender(object sender, EventArgs e)
        {
            //Carga que siempre se tiene que lanzar, los datos de histórico
            CtrlHistorico.LoadControl();

            // Set in PreRender so the caption reflects IsEvento after any event handler has run.
            lblAliasText.Text = IsEvento ? "Evento" : "Alias";

            // Personal data is loaded only on the first request.
            if (!IsPostBack)
                Personal_info.LoadPersonalInformation();
        }

        protected void btnCandidatos_Click(object sender, EventArgs e)
        {
            // Returns to the vacancy's candidate list when this is not an event and a vacancy id
            // is in the session; otherwise goes to people search with FilterSaved=1.
            if (!IsEvento && GetSessionValue("VacantId") != null)
            {
                int vacancyId = UIUtils.ParseInt(GetSessionValue("VacantId").ToString(), 0);
                Response.Redirect("Candidates.aspx?VacantID=" + vacancyId + "&RecruiterID=" + this.RecruiterID);
            }
            else
                Response.Redirect("../../PeopleSearch/Search.aspx?FilterSaved=1");
        }

        protected void btnRetake_Click(object sender, EventArgs e)
        {
            // A retake needs both ids from the history control to be nonzero and the selected
            // abbreviation not to be "COMPI"; COMPI gets its own message, every other case a
            // generic one.
            if (CtrlHistorico.PruebaID != 0 && CtrlHistorico.ExamID != 0 && CtrlHistorico.SelectedAbbreviation != "COMPI")
            {
                PsicometricProgrammingControl.CurrentTestID = this.CtrlHistorico.PruebaID;
                PsicometricProgrammingControl.RetakeTests(CtrlHistorico.PruebaID, CtrlHistorico.ExamID);
            }
            else if (CtrlHistorico.SelectedAbbreviation == "COMPI")
                ExecuteScriptInUpdatePanel("alert('La evaluación por Competencias no puede ser reutilizada.');");
            else
                ExecuteScriptInUpdatePanel("alert('La prueba no puede ser retomada.');");
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            CtrlHistorico.LoadControl();
        }

        protected void btnSaveStatus_Click(object sender, EventArgs e)
        {
            //Se valida si el candidato cuenta con algún otro proceso abierto de vacancy diferente al actual'
            if (objPresenter.GetOpenedProcess() == 0)
            {
                // With no subscriber to StatusSave nothing is saved and no message is shown.
                if (StatusSave != null)
                {
                    StatusSave();

                    //Carga los datos del candidato
                    this.objPresenter.LoadCandidateInformation();

                    // The first item of the process status list selected is treated as an open
                    // process, and that flag goes to both the psychometric and interview controls.
                    PsicometricProgrammingControl.IsOpenedProcess = ddlEstatusProceso.Items[0].Selected;
                    PsicometricProgrammingControl.ResetControl();

                    InterviewProgramingControl.LoadInterviewControl(false);
                    InterviewProgramingControl.EnableDisableControl(ddlEstatusProceso.Items[0].Selected);

                    // These panels are refreshed explicitly because the controls inside them
                    // changed during this asynchronous postback.
                    udpRetake.Update();
                    udpInterviewControl.Update();
                }
            }
            else
                ExecuteScriptInUpdatePanel("alert('La información no se ha podido guardar debido a que el candidato se encuentra activo en otro proceso. Verifique su información.');");
        }

        /// <summary>
        /// The process status list is disabled in both branches; only the disable-all branch turns
        /// off psychometric editing, and the other branch does not turn it back on.
        /// </summary>
        public void DisableControls(bool disableAll)
        {
            if (disableAll)
            {
                ddlEstatusProceso.Enabled = false;
                ddlEstatusPersona.Enabled = false;
                btnSaveStatus.Visible = false;
                btnRetake.Visible = false;
                PsicometricProgrammingControl.EditData = false;
            }
            else
            {
                ddlEstatusProceso.Enabled = false;
                ddlEstatusPersona.Enabled = true;
                btnSaveStatus.Visible = true;
                btnRetake.Visible = true;
            }
        }


        protected void btnCtrlHistoricoHidden_Click(object sender, EventArgs e)
        {
            // A hidden button whose click only re-renders the history panel.
            upCtrlHistorico.Update();
        }

        #endregion Methods

        #region Setters
        /// <summary>
        /// Establece los estatus del candidato
        /// </summary>
        public void SetStatusCandidateCombo(Dictionary<string, string> data)
        {
            // After filling, the first item the list holds is dropped.
            SetDictionaryInList(this.ddlEstatusPersona, data);
            this.ddlEstatusPersona.Items.RemoveAt(0);
        }

        /// <summary>
        /// Establece los datos de estatus de proceso del candidato
        /// </summary>
        public void SetProcessStatusCombo(System.Data.DataTable data)
        {
            // Item text comes from column nombre_estatus and item value from id_estatus_proceso.
            ddlEstatusProceso.DataSource = data;
            ddlEstatusProceso.DataTextField = "nombre_estatus";
            ddlEstatusProceso.DataValueField = "id_estatus_proceso";
            ddlEstatusProceso.DataBind();
        }
        #endregion Setters

        #region Events.
        /// <summary>
        /// Raised by the save button after GetOpenedProcess returns 0.
        /// </summary>
        public event StatusSaveHandler StatusSave;

        /// <summary>
        /// Reloads the history control for callers outside this page.
        /// </summary>
        public void RefreshHistorical()
        {
            CtrlHistorico.LoadControl();
        }
        #endregion
        protected void ddlEstatusPersona_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Desempeñado or ValorAgregado forces the second process status and locks the list;
            // any other status selects the first, which the save handler treats as open, and
            // unlocks it.
            if (this.ddlEstatusPersona.SelectedValue == ((int)EstatusPersona.Desempeñado).ToString() ||
            this.ddlEstatusPersona.SelectedValue == ((int)EstatusPersona.ValorAgregado).ToString())
            {
                ddlEstatusProceso.SelectedIndex = 1;
                ddlEstatusProceso.Enabled = false;
            }
            else
            {
                ddlEstatusProceso.SelectedIndex = 0;
                ddlEstatusProceso.Enabled = true;
            }
        }
    }
}

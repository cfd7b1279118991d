/*
 * Code-behind for the candidate tracking page of one vacancy, identified by the VacantID and
 * RecruiterID request values. Page_Load sets up the embedded controls and builds a new
 * CandidatesPresenter with the page as its view on every request. It then works out the user's
 * role from dtResponsible and loads the vacancy data, which locks or hides actions. Click handlers
 * raise the page's events through private delegate fields. Results come back through view members
 * such as PersonalInformationSource, PeopleBind and VacantInformationBind. Paging, the selected
 * person and the checked candidate ids live in hidden fields, so they survive postbacks.
 */
using AjaxControlToolkit;
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Delegates = DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using Interfaces = DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    /// <summary>
    /// Página de búsqueda de candidatos usada por el reclutador, permite realizar la búsqueda avanzada de 
    /// </summary>
    public partial class Candidates : BasePage, Interfaces.ICandidatesView
    {
        #region Constants
        /// <summary>
        /// Nombre de la propiedad de tipo DataTable que almacena la lista de las personas de búsqueda.
        /// </summary>
        private const string PEOPLE_LIST = "PEOPLE_LIST_";
        /// <summary>
        /// Nombre de la propiedad de tipo DataTable que almacena la lista de candidatos (Personas - Procesos) seleccionados
        /// </summary>
        private const string PEOPLE_PROCESSES_IDS = "PEOPLE_PROCESSES_IDS_";
        #endregion


        #region Controls
        #endregion

        #region Variables
        /// <summary>
        /// Created again in each Page_Load, so every event handler below can rely on it because
        /// ASP.NET runs control events after Page_Load.
        /// </summary>
        private CandidatesPresenter objPresenter;
        /// <summary>
        /// Almacena el origen de información que será mostrado en el GridView de búsqueda de candidatos.
        /// </summary>
        private DataTable objPersonalInformation;
        /// <summary>
        /// Backing delegates for the public events at the end of the class; each stays null until
        /// something subscribes, so callers here usually test for null before invoking.
        /// </summary>
        private Delegates.SearchHandler SearchHandler;
        private Delegates.SaveHandler SaveHandler;
        private Delegates.PersonAdvancedSearchHandler AdvancedSearchHandler;
        private Delegates.RecruitersSearchHandler RecruitersSearchHandler;        
        private Delegates.RecruiterInformationSaveHandler RecruiterInformationSaveHandler;
        private Delegates.VacantInformationGetHandler VacantInformationGetHandler;
        /// <summary>
        /// Set only in Page_Load from the rows of dtResponsible; VacantInformationBind reads it to
        /// choose between the read-only recruiter layout and the editable one.
        /// </summary>
        private Interfaces.VacantRole objPersonVacantRol;
        /// <summary>
        /// Each row carries at least the isGeneral and responsable columns that Page_Load inspects;
        /// nothing in this class assigns it except through the public dtResponsible setter.
        /// </summary>
        private DataTable objResponsible;
        #endregion

        #region Properties
        public int OrganizationalLevelID
        {
            // Stored in a hidden field so it survives postbacks; int.Parse throws on an empty
            // value, so the field must be filled before Page_Load reads it.
            get { return int.Parse(hdnOrgLevel.Value); }
            set { hdnOrgLevel.Value = value.ToString(); }
        }

        public bool OrgLevBilingual
        {
            // An empty hidden field reads as false; otherwise bool.Parse expects the
            // "True"/"False" text that the setter writes through bool.ToString.
            get { return (!hdnOrgLevBilingual.Value.Equals(string.Empty) && bool.Parse(hdnOrgLevBilingual.Value)); }
            set { hdnOrgLevBilingual.Value = value.ToString(); }
        }

        #region Properties VacanteID
        /// <summary>
        /// Obtiene el ID de la vacante.
        /// </summary>
        public int VacantID
        {
            // Request[...] searches the query string, form, cookies and server variables; a
            // missing value yields 0, while a non-numeric one makes int.Parse throw.
            get { return (Request["VacantID"] == null) ? 0 : int.Parse(Request["VacantID"].ToString()); }
        }
        #endregion

        #region RecruiterID
        /// <summary>
        /// Obtiene el ID del reclutador.
        /// </summary>
        public int RecruiterID
        {
            // Same lookup as VacantID; Page_Load and VacantInformationBind compare this id against
            // the responsable and id_persona columns.
            get { return (Request["RecruiterID"] == null) ? 0 : int.Parse(Request["RecruiterID"].ToString()); }
        }
        #endregion

        #region PersonVacantRol
        public VacantRole PersonVacantRol { get => objPersonVacantRol; set => objPersonVacantRol = value; }
        #endregion

        #region Responsable
        public DataTable dtResponsible { get => objResponsible; set => objResponsible = value; }
        #endregion
        #endregion

        #region Permisos de la pantalla
        /// <summary>
        /// codes is pipe-separated. For example, "RV|RGV" with recruiter 5 and responsible null
        /// fails the RGV test (null responsible) but passes the RV test (recruiter not 0), so the
        /// button is shown. The method only ever turns btnShareDocuments on, never off.
        /// </summary>
        public void BindPermission(string codes, int recruiter, int? responsible)
        {
            string[] arrCodes = codes.Split('|');
            foreach (string code in arrCodes)
                if (
                    ( code.Equals("RGV") && ( responsible != null && responsible != 0 ) ) ||
                    ( code.Equals("RV") && recruiter != 0 )
                ) btnShareDocuments.Visible = true;
        }
        #endregion
        #region Public methods

        #region ConfigurePage
        private void ConfigurePage() {
            // The readonly attribute blocks typing in the browser; BeginDate and EndDate still
            // parse whatever text is posted back.
            txtBeginDate.Attributes.Add("readonly", "true");
            txtEndDate.Attributes.Add("readonly", "true");
        }
        #endregion

        #region cleanAdvancedSeachControls
        /// <summary>
        /// Limpia los controles que no representan cambios en la información primordial de la búsqueda avanzada de la persona.
        /// </summary>
        private void cleanAdvancedSeachControls() {
            // PersonID 0 marks the form as describing a new person;
            // btnAdvancedSearch_SaveCandidate_Click branches on this value.
            PersonID = 0;
            txtAdvancedSearch_PersonalIdentifier.Text = "";
            txtAdvancedSearch_FirstName.Text = "";
            txtAdvancedSearch_MiddleName.Text = "";
            txtAdvancedSearch_FirstLastName.Text = "";
            txtAdvancedSearch_SecondLastName.Text = "";
            txtAdvancedSearch_BirthdayDate.Text = "";
            rblAdvancedSearch_Gender.SelectedIndex = -1;
            txtAdvancedSearch_Email.Text = "";
            // Binding a null source empties the search results grid.
            gdvPeopleSearch.DataSource = null;
            gdvPeopleSearch.DataBind();
        }
        #endregion
        #endregion

        #region Event Handlers

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e) {
            // The programming control is configured on every request, before the presenter runs,
            // with no person process and the current vacancy.
            psiProgramminControl.PersonProcessID = 0;
            psiProgramminControl.IsPagePostBack = this.IsPostBack;
            psiProgramminControl.CurrentUser = this.CurrentIdentity;
            psiProgramminControl.CurrentCompany = CurrentCompanyConfiguration;
            psiProgramminControl.VacancyID = VacantID;
            Share_Documents_Control shareCtrlObj = this.shareDocumentsControl;
            shareCtrlObj.CompanyID = this.CurrentCompanyConfiguration.CompanyID;
            shareCtrlObj.VacanteId = this.VacantID;
            shareCtrlObj.CurrenUserId = this.CurrentCredentials.UserID;
            shareCtrlObj.IsCloud = this.IsCloud.ToString();
            // Passed as the string "1", matching the string-typed properties this control exposes.
            shareCtrlObj.IsTraking = "1";
            imgProgrammingTest.Visible = lnkSelectAllCandidates.Visible = this.ShowPsychometrics;

            // Order matters here: Initialize and GetOrganizationalLevelByPosition run before the
            // org level values are copied into psiProgramminControl just below.
            objPresenter = new CandidatesPresenter(this, IsPostBack);
            objPresenter.Initialize();
            // Trae el organizational level by puesto,organizational lebel by dependencia
            objPresenter.GetOrganizationalLevelByPosition();
            // Asigna los valores obtenidos a la Nomina para habilitar los "OrgLevel, OrgLevelBilingual, isRequired"
            psiProgramminControl.OrganizationalLevelID = OrganizationalLevelID;
            psiProgramminControl.OrgLevBilingual = OrgLevBilingual;
            // Activa/Desactiva el o los controles de Bilingualismo
            psiProgramminControl.DisplayHideLanguageControl();
            ConfigurePage();
            // Stores the ids in session under fixed keys, separately from the PEOPLE_PROCESSES_IDS
            // entry that imgProgrammingTest_Click writes.
            AddSessionValue("VacantID", VacantID);
            AddSessionValue("RecruiterID", RecruiterID);
            // With no responsible rows the request is redirected to the login page;
            // Response.Redirect(string) ends the request, so the Rows[0] access further down is
            // never reached on an empty table.
            if (dtResponsible.Rows.Count == 0 ) Response.Redirect(System.Web.Security.FormsAuthentication.LoginUrl);
            // Several rows means the user is treated as both roles. Any non-general row whose
            // responsable differs from RecruiterID locks candidate additions. Example: rows
            // (isGeneral 1, responsable 7) and (isGeneral 0, responsable 9) with RecruiterID 7
            // give 9 ≠ 7, so the add button and modal are disabled.
            if (dtResponsible.Rows.Count > 1) {
                PersonVacantRol = VacantRole.Both;
                foreach (DataRow dr in dtResponsible.Rows) {
                    if(dr["isGeneral"].ToString().Equals("0")){
                        if (!dr["responsable"].ToString().Equals(Request["RecruiterID"].ToString())) {
                            btnAddCandidates.Enabled = false;
                            modAddCandidate.Enabled = false;
                        }
                    }
                }
            } else {
                // A single general row makes the user the general responsible. That role cannot
                // add candidates or program tests, and column 1 stays visible only if
                // btnShareDocuments is already visible at this point.
                if ( dtResponsible.Rows[0]["isGeneral"].ToString().Equals("1")) {
                    PersonVacantRol = VacantRole.Responsible;
                    btnAddCandidates.Enabled = false;
                    modAddCandidate.Enabled = false;
                    imgProgrammingTest.Visible = false;
                    lnkSelectAllCandidates.Attributes.Add("style","display:none");
                    gdvPeople.Columns[1].Visible = false;
                    if (btnShareDocuments.Visible ) gdvPeople.Columns[1].Visible = true;
                }else { 
                    // A single non-general row keeps the recruiter's full set of actions.
                    PersonVacantRol = VacantRole.Recruiter; 
                    
                }
            }
           
            #region Vacant Information
            // Runs after PersonVacantRol is set, because VacantInformationBind reads that role.
            // Any vacancy status other than "1" in hdfVacancyStatusID then disables additions and
            // test programming and hides column 0.
            objPresenter.InitializeVacantInformation();
            if ( !hdfVacancyStatusID.Value.Equals("1")) {
                btnAddCandidates.Enabled = false;
                modAddCandidate.Enabled = false;
                imgProgrammingTest.Visible = false;
                lnkSelectAllCandidates.Attributes.Add("style", "display:none");
                gdvPeople.Columns[0].Visible = false;
            }
            #endregion
        }
        #endregion

        #region gdvPeople_RowCreated
        protected void gdvPeople_RowCreated(object sender, GridViewRowEventArgs e) {
            // Runs for every created row, header and footer included. Columns are matched by exact
            // header text, so renaming a header in markup breaks the lookup.
            gdvPeople.Columns.Cast<DataControlField>().Where(fld => fld.HeaderText == "Avance de Entrevista").SingleOrDefault().Visible = this.ShowInterview;
            gdvPeople.Columns.Cast<DataControlField>().Where(fld => fld.HeaderText == "Avance de Psicometría").SingleOrDefault().Visible = this.ShowPsychometrics;
        }
        #endregion

        #region gdvPeople_RowDataBound
        /// <summary>
        /// For each data row this fills the two progress bars and wires the selection checkbox. It
        /// also appends the row's id_persona_proceso to hdnAllCandidatesCons, which PeopleBind
        /// clears before each bind so the list reflects only the current page.
        /// </summary>
        protected void gdvPeople_RowDataBound(object sender, GridViewRowEventArgs e) {
            // Cada que se une un elemento común (row).
            if (e.Row.RowType == DataControlRowType.DataRow) {
                Label lblCandidateName;
                WebProgressBar webInterviewProgressBar;
                string idPersonProcess = DataBinder.Eval(e.Row.DataItem, "id_persona_proceso").ToString();
                string selectedInterviews = DataBinder.Eval(e.Row.DataItem, "actual_entrevistas").ToString();
                string totalInterviews = DataBinder.Eval(e.Row.DataItem, "total_entrevistas").ToString();
                // double.Parse throws on a null or non-numeric value, so the data source must
                // always supply a number in this column.
                double percentageInterviews = double.Parse(DataBinder.Eval(e.Row.DataItem, "porcentaje_avance_entrevista").ToString());
                string selectedPsychometrics = DataBinder.Eval(e.Row.DataItem, "actual_pruebas").ToString();
                string totalPsychometrics = DataBinder.Eval(e.Row.DataItem, "total_pruebas").ToString();
                double percentagePsychometrics = double.Parse(DataBinder.Eval(e.Row.DataItem, "porcentaje_avance_psicometria").ToString());
                WebProgressBar webPsichometryProgressBar;
                // seleccionado must read as "True" or "False" for bool.Parse, so a DBNull here
                // would throw.
                bool candidateStatus = bool.Parse(DataBinder.Eval(e.Row.DataItem, "seleccionado").ToString());

                /// Encuentra el campo que debe mostrar el nombre del candidato.
                lblCandidateName = (Label)e.Row.FindControl("lblCandidateName");
                webInterviewProgressBar = (WebProgressBar)e.Row.FindControl("webInterviewProgressBar");
               
                if (webInterviewProgressBar != null) {
                    // A total of "0" shows the neutral "Sin programar" bar without a percentage.
                    // Otherwise the bar shows done/total, e.g. 2 of 5 interviews gives "2 / 5"
                    // with the stored percentage.
                    if (totalInterviews.Equals("0")) {
                        webInterviewProgressBar.ProgressBarStyle = "progress-bar-default";
                        webInterviewProgressBar.ProgressBarText = "Sin programar";
                    } else {
                        webInterviewProgressBar.ProgressPercentage = double.Parse(DataBinder.Eval(e.Row.DataItem, "porcentaje_avance_entrevista").ToString());
                        webInterviewProgressBar.ProgressBarStyle = "progress-bar-blue";
                        webInterviewProgressBar.ProgressBarText = selectedInterviews + " / " + totalInterviews;
                    }
                }
                webPsichometryProgressBar = (WebProgressBar)e.Row.FindControl("webPsichometryProgressBar");
                if ( webPsichometryProgressBar != null) {
                    if (totalPsychometrics.Equals("0") ) {
                        webPsichometryProgressBar.ProgressBarStyle = "progress-bar-default";
                        webPsichometryProgressBar.ProgressBarText = "Sin programar";
                    }else { 
                        webPsichometryProgressBar.ProgressPercentage = percentagePsychometrics;
                        webPsichometryProgressBar.ProgressBarStyle = "progress-bar-blue";
                        webPsichometryProgressBar.ProgressBarText = selectedPsychometrics + " / " + totalPsychometrics;
                    }
                }
                CheckBox chkSelected = (CheckBox)e.Row.FindControl("chkSelected");
                if (chkSelected != null) {
                    chkSelected.Checked = candidateStatus;
                    // The id is written unquoted into the JavaScript call, so it must be a numeric
                    // literal for the client-side Check_Changed to receive it.
                    chkSelected.Attributes.Add("onclick", "Check_Changed(this, " + idPersonProcess + ");");
                }
                // Builds a comma-joined list in row order, e.g. ids 10 then 11 give "10,11".
                if (hdnAllCandidatesCons.Value.Length == 0) hdnAllCandidatesCons.Value = idPersonProcess;
                else hdnAllCandidatesCons.Value = hdnAllCandidatesCons.Value+","+idPersonProcess;
                
            }
        }
        #endregion

        #region gdvPeopleSearch_RowDataBound
        /// <summary>
        /// Fills each search result row: full name, person status and gender label. The status
        /// decides whether the person can be selected.
        /// </summary>
        protected void gdvPeopleSearch_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.DataRow) {
                string firstName = DataBinder.Eval(e.Row.DataItem, "primer_nombre").ToString();
                string middleName = DataBinder.Eval(e.Row.DataItem, "segundo_nombre").ToString();
                string firstLastName = DataBinder.Eval(e.Row.DataItem, "apellido_paterno").ToString();
                string secondLastName = DataBinder.Eval(e.Row.DataItem, "apellido_materno").ToString();
                string gender = DataBinder.Eval(e.Row.DataItem, "sexo").ToString();
                bool isCandidate = bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_candidato").ToString());
                // A DBNull proceso_activo counts as no active process.
                bool activeProcess = (DataBinder.Eval(e.Row.DataItem, "proceso_activo") != DBNull.Value) ? bool.Parse(DataBinder.Eval(e.Row.DataItem, "proceso_activo").ToString()) : false;
                Label lblFullName = (Label)e.Row.FindControl("lblFullName");

                if (lblFullName != null) {
                    // Empty name parts are skipped but a trailing space remains, e.g. "Ana", "",
                    // "Pérez", "" gives "Ana Pérez ".
                    lblFullName.Text = firstName + " ";
                    if (!middleName.Equals(string.Empty)) lblFullName.Text += middleName + " ";
                    if (!firstLastName.Equals(string.Empty)) lblFullName.Text += firstLastName + " ";
                    if (!secondLastName.Equals(string.Empty)) lblFullName.Text += secondLastName + " ";
                }

                Label lblDescription = (Label)e.Row.FindControl("lblDescription");
                if (lblDescription != null) {
                    // A candidate with an open process cannot be picked again ("ABIERTO"); a
                    // candidate with a closed process stays selectable ("CERRADO").
                    if (isCandidate) {
                        if (activeProcess) {
                            lblDescription.Text = "ABIERTO";
                            LinkButton btnSelectCandidate = (LinkButton)e.Row.FindControl("btnSelectCandidate");
                            if (btnSelectCandidate != null) btnSelectCandidate.Enabled = false;
                        } else lblDescription.Text = "CERRADO";
                    } else { 
                        // Non-candidates are shown as employees. They can be selected only when
                        // hdfFastTracking, filled from fast_tracking in VacantInformationBind,
                        // parses as true.
                        lblDescription.Text = "EMPLEADO";
                        LinkButton btnSelectCandidate = (LinkButton)e.Row.FindControl("btnSelectCandidate");
                        if (btnSelectCandidate != null) {
                            if ( !bool.Parse(hdfFastTracking.Value)) btnSelectCandidate.Enabled = false;
                        }
                    }
                }

                Label lblGender = (Label)e.Row.FindControl("lblGender");
                if (lblGender != null) {
                    // Any value other than "M", including an empty one, is displayed as FEMENINO.
                    if (gender.Equals("M")) lblGender.Text = "MASCULINO";
                    else lblGender.Text = "FEMENINO";
                }
            }
        }
        #endregion

        #region OnCommand
        protected void OnCommand(object sender, CommandEventArgs e) {
            switch (e.CommandName) {
                case "PERSON_SELECTED":
                    // The argument holds nine '&'-separated fields in this order: person id,
                    // identifier, first name, middle name, first surname, second surname, birth
                    // date, gender and email. An empty birth date leaves the date box as it was.
                    string[] info = e.CommandArgument.ToString().Split('&');
                    PersonID = int.Parse(info[0]);
                    txtAdvancedSearch_PersonalIdentifier.Text = info[1];
                    txtAdvancedSearch_FirstName.Text = info[2];
                    txtAdvancedSearch_MiddleName.Text = info[3];
                    txtAdvancedSearch_FirstLastName.Text = info[4];
                    txtAdvancedSearch_SecondLastName.Text = info[5];
                    if (!info[6].Equals(string.Empty)) { 
                        DateTime Date = DateTime.Parse(info[6]);
                        txtAdvancedSearch_BirthdayDate.Text = Date.ToString("dd/MM/yyyy");
                    }
                    
                    // Setting SelectedValue to a value that is not in the radio list makes the
                    // ListControl throw, so the gender code must match one of its items.
                    rblAdvancedSearch_Gender.SelectedValue = info[7];
                    txtAdvancedSearch_Email.Text = info[8];
                    // Hides the result list and reopens the modal, now holding the selected
                    // person; PersonID being non-zero makes a later save update this person.
                    gdvPeopleSearch.Visible = false;
                    modAddCandidate.Show();
                    break;
                case "BACK_PAGE":
                    // Pages run from 1 to the number of items in ddlSelectedPage; Back on page 1
                    // and Next on the last page return without searching.
                    if (CurrentPage == 1) return;
                    CurrentPage -= 1;
                    objPresenter.SearchPeopleByPage();
                    break;
                case "NEXT_PAGE":
                    if (CurrentPage == ddlSelectedPage.Items.Count) return;
                    CurrentPage += 1;
                    objPresenter.SearchPeopleByPage();
                    break;
            }
        }
        #endregion

        #region gdvPeopleSearch_PageIndexChanging
        /// <summary>
        /// objPersonalInformation lives only for one request, so changing the grid page re-runs the
        /// advanced search with the current box values. The grid then binds whatever the handler
        /// left in PersonalInformationSource.
        /// </summary>
        protected void gdvPeopleSearch_PageIndexChanging(object sender, GridViewPageEventArgs e) {
            gdvPeopleSearch.PageIndex = e.NewPageIndex;
            if (AdvancedSearchHandler != null) {
                Delegates.PersonAdvancedSearchHandler Handler = AdvancedSearchHandler;
                string message = string.Empty;
                Handler (
                    txtAdvancedSearch_PersonalIdentifier.Text, txtAdvancedSearch_FirstName.Text,
                    txtAdvancedSearch_MiddleName.Text, txtAdvancedSearch_FirstLastName.Text,
                    txtAdvancedSearch_SecondLastName.Text, txtAdvancedSearch_Email.Text,
                    rblAdvancedSearch_Gender.SelectedValue, BirthdayDate, CurrentCompanyConfiguration.CompanyID);
            }
            gdvPeopleSearch.DataSource = PersonalInformationSource;
            gdvPeopleSearch.DataBind();
            modAddCandidate.Show();
        }
        #endregion

        #region btnSearch_Click
        /// <summary>
        /// Raises the candidate search for the main list; nothing happens when no handler is
        /// subscribed.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e) {
            if (SearchHandler != null) SearchHandler();
        }
        #endregion

        #region lknProgrammingInterviews_Click
        protected void lknProgrammingInterviews_Click(object sender, EventArgs e) {
            // Collects the hidden ids of checked rows as "a,b,c"; the Substring call drops the
            // trailing comma.
            string candidates = string.Empty;
            foreach (GridViewRow row in gdvPeople.Rows) {
                CheckBox chkCheckedCandidate = (CheckBox)row.FindControl("chkCheckedCandidate");
                HiddenField hdfCheckedCandidateID = (HiddenField)row.FindControl("hdfCheckedCandidateID");
                if (chkCheckedCandidate != null && hdfCheckedCandidateID != null) {
                    if (chkCheckedCandidate.Checked) candidates += hdfCheckedCandidateID.Value+",";
                }
            }
            if (candidates.Length > 0) candidates = candidates.Substring(0, candidates.Length - 1);
        }
        #endregion

        #region btnAdvancedSearch_Close_Click
        protected void btnAdvancedSearch_Close_Click(object sender, EventArgs e) {
            // Resets the form and the PersonID marker before hiding, so the next opening starts as
            // a new person.
            cleanAdvancedSeachControls();
            modAddCandidate.Hide();
        }
        #endregion

        #region btnAdvancedSearch_SearchCandidate_Click
        protected void btnAdvancedSearch_SearchCandidate_Click(object sender, EventArgs e) {
            if (AdvancedSearchHandler != null) {
                Delegates.PersonAdvancedSearchHandler Handler = AdvancedSearchHandler;
                Handler (
                    txtAdvancedSearch_PersonalIdentifier.Text, txtAdvancedSearch_FirstName.Text,
                    txtAdvancedSearch_MiddleName.Text, txtAdvancedSearch_FirstLastName.Text,
                    txtAdvancedSearch_SecondLastName.Text, txtAdvancedSearch_Email.Text,
                    rblAdvancedSearch_Gender.SelectedValue, BirthdayDate, CurrentCompanyConfiguration.CompanyID);
            }
            // PersonalInformationSource must be non-null after the handler runs, since Rows.Count
            // is read here; the grid is shown only when at least one person matched.
            gdvPeopleSearch.Visible = PersonalInformationSource.Rows.Count > 0;
            gdvPeopleSearch.DataSource = PersonalInformationSource;
            gdvPeopleSearch.DataBind();
            modAddCandidate.Show();

        }
        #endregion

        #region btnAdvancedSearch_SaveCandidate_Click
        protected void btnAdvancedSearch_SaveCandidate_Click(object sender, EventArgs e) {
            // For a new person (PersonID 0), a search runs first with the entered data. If anyone
            // matches, the matches are shown and saving stops, so the user can pick an existing
            // person through PERSON_SELECTED. Only when nothing matches does the save go ahead.
            if (!Page.IsValid) return;
            if (PersonID == 0) {
                Delegates.PersonAdvancedSearchHandler Handler = AdvancedSearchHandler;
                Handler (
                    txtAdvancedSearch_PersonalIdentifier.Text, txtAdvancedSearch_FirstName.Text,
                    txtAdvancedSearch_MiddleName.Text, txtAdvancedSearch_FirstLastName.Text,
                    txtAdvancedSearch_SecondLastName.Text, txtAdvancedSearch_Email.Text,
                    rblAdvancedSearch_Gender.SelectedValue, BirthdayDate, CurrentCompanyConfiguration.CompanyID);
                if (PersonalInformationSource.Rows.Count > 0) {
                    gdvPeopleSearch.DataSource = PersonalInformationSource;
                    gdvPeopleSearch.DataBind();
                    modAddCandidate.Show();
                    return;
                }
            }
            // The message is chosen from PersonID before cleanAdvancedSeachControls resets it to
            // 0. After that the modal closes, the candidate list is searched again and the update
            // panel is refreshed.
            if (SaveHandler != null) {
                SaveHandler();
                if (PersonID == 0) ExecuteScriptInUpdatePanel("ShowMessage('El candidato ha sido registrado')");
                else ExecuteScriptInUpdatePanel("ShowMessage('El candidato ha sido actualizado')");
                cleanAdvancedSeachControls();
                modAddCandidate.Hide();
                if (SearchHandler != null) SearchHandler();
                udpCandidates.Update();
            }

        }
        #endregion

        #region btnShareDocuments_Click
        protected void btnShareDocuments_Click(object sender, EventArgs e) {
            // hdnPeoplePPChecked is cleared by PeopleBind and not written elsewhere in this class;
            // its comma-joined ids are passed as they are to the share control.
            shareDocumentsControl.arrayIdCandidates = hdnPeoplePPChecked.Value;
            modShareCandidates.Show();
        }
        #endregion
        #region btnAdvancedSearch_CleanControls_Click
        protected void btnAdvancedSearch_CleanControls_Click(object sender, EventArgs e) {
            // Unlike the close button, this keeps the modal open after clearing the form.
            cleanAdvancedSeachControls();
            modAddCandidate.Show();
        }
        #endregion

        #region btnSaveChanges_Click
        protected void btnSaveChanges_Click(object sender, EventArgs e) {
            // Dates are checked only when the goal date differs from the original in
            // hdfRecruiterDate, compared as dd/MM/yyyy text. A changed date must be no later than
            // the vacancy goal date and not before today. For example, a vacancy goal of 10 April
            // rejects a new date of 20 April.
            if (!DateTime.Parse(hdfRecruiterDate.Value).ToString("dd/MM/yyyy").Equals(SelectedEndDate.ToString("dd/MM/yyyy"))) { 
                if (SelectedEndDate > VacantEndDate) {
                    ExecuteScriptInUpdatePanel("ShowMessage('La fecha meta del reclutador no puede ser mayor a la fecha meta de la Vacante (" + VacantEndDate.ToShortDateString() + ")');");
                    return;
                }
                if (SelectedEndDate < DateTime.Today ) {
                    ExecuteScriptInUpdatePanel("ShowMessage('La fecha meta del reclutador no puede ser menor a hoy');");
                    return;
                }
            }
            // SelectedRecruiterID is 0 when nothing usable is selected. The presenter check stops
            // a person who is already the vacancy's recruiter from being saved again.
            if (SelectedRecruiterID > 0) {
                //Valida si la persona ya esta asignada a lavacante
                if (!objPresenter.ExistsRecruiterNow()) {
                    RecruiterInformationSaveHandler();
                    ExecuteScriptInUpdatePanel("ShowMessage('Información Actualizada');");
                    Response.Redirect("~/ProcessTracking/TrackingManagement/VacancyInformation.aspx?VacancyID=" + VacantID.ToString());
                } else {
                    ExecuteScriptInUpdatePanel("ShowMessage('Persona actualmente asignada como reclutador de la vacante.');");
                }
            } else {
                ExecuteScriptInUpdatePanel("ShowMessage('Seleccione un Reclutador ');");
            }
        }
        #endregion

        #region cbAllRecruiters_CheckedChanged
        protected void cbAllRecruiters_CheckedChanged(object sender, EventArgs e) {
            // Reloads the recruiter list first. Unchecked selects the current user's own id, which
            // must exist in the reloaded list or SelectedValue throws; checked selects the first
            // item.
            if (RecruitersSearchHandler != null) RecruitersSearchHandler();
            if (!cbAllRecruiters.Checked)
                ddlRecruiters.SelectedValue = CurrentIdentity.Id_Persona.ToString();
            else ddlRecruiters.SelectedIndex = 0;
        }
        #endregion

        protected void imgProgrammingTest_Click(object sender, ImageClickEventArgs e) {
            // Builds a one-column table with one row per comma-separated id for the programming
            // control.
            DataTable dtPeopleProcesses = new DataTable();
            DataRow drPeopleProcesses;
            dtPeopleProcesses.Columns.Add("id_persona_proceso");
            foreach (string candidate in hdnPeoplePPChecked.Value.Split(',')) {
                drPeopleProcesses = dtPeopleProcesses.NewRow();
                drPeopleProcesses[0] = candidate;
                dtPeopleProcesses.Rows.Add(drPeopleProcesses);
            }
            

            // An empty string still splits into one empty element, so the emptiness test uses the
            // raw hidden value rather than the table's row count.
            if (hdnPeoplePPChecked.Value.Equals(string.Empty))
                ExecuteScriptInUpdatePanel("ShowMessage('Seleccione por lo menos un candidato para realizar la Programación de Pruebas.');");
            else {
                // The table is kept in session under PEOPLE_PROCESSES_IDS and also handed directly
                // to the control, which is reset before the modal opens.
                AddSessionValue(PEOPLE_PROCESSES_IDS, dtPeopleProcesses);
                psiProgramminControl.PeopleProcesses = dtPeopleProcesses;
                psiProgramminControl.ResetControl();
                modalProgrammingControl.Show();
            }
        }

        protected void btnCloseProgrammingControl_Click(object sender, EventArgs e) {
            // Searching again after closing refreshes the progress bars for any tests that were
            // just programmed.
            modalProgrammingControl.Hide();
            SearchHandler();
        }

        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e) {
            // Choosing the page that is already current does nothing, so no search is repeated.
            if (CurrentPage == int.Parse(ddlSelectedPage.SelectedValue)) return;
            CurrentPage = int.Parse(ddlSelectedPage.SelectedValue);
            objPresenter.SearchPeopleByPage();
        }
        #endregion

        #region Public members
        #region BeginDate
        /// <summary>
        /// Obtiene la fecha de inicio de registro seleccionada para el filtro de búsqueda.
        /// </summary>
        public DateTime? BeginDate {
            // Parses day/month/year by position. For text "07/11/" plus a year, part 2 is the
            // year, part 1 gives month 11 and part 0 gives day 7. Empty text returns null (no
            // filter); other shapes make the parse or the DateTime constructor throw.
            get {
                if (txtBeginDate.Text == "") return null;
                string[] arrTemp = txtBeginDate.Text.Split('/');
                return new DateTime(int.Parse(arrTemp[2]), int.Parse(arrTemp[1]), int.Parse(arrTemp[0]));
            }
        }
        #endregion

        #region EndDate
        /// <summary>
        /// Obtiene la fecha de fin de registro seleccionada para el filtro de búsqueda.
        /// </summary>
        public DateTime? EndDate {
            // Same positional day/month/year parsing as BeginDate; empty text means no upper
            // limit.
            get {
                if (txtEndDate.Text == "") return null;
                string[] arrTemp = txtEndDate.Text.Split('/');
                return new DateTime(int.Parse(arrTemp[2]), int.Parse(arrTemp[1]), int.Parse(arrTemp[0]));
            }
        }
        #endregion

        #region CandidateName
        /// <summary>
        /// Obtiene el nombre del candidato ingresado para el filtro de búsqueda.
        /// </summary>
        public string CandidateName {
            get { return txtCandidateName.Text; }
        }
        #endregion

        #region CandidateStatusID
        /// <summary>
        /// Obtiene el ID del status del candidato ingresado para el filtro de búsqueda.
        /// </summary>
        public int? CandidateStatusID {
            // "0" or an empty selection means any status, reported as null.
            get {
                if (ddlCandidateStatus.SelectedValue == "0" || ddlCandidateStatus.SelectedValue == string.Empty) return null;
                return int.Parse(ddlCandidateStatus.SelectedValue);
            }
        }
        #endregion

        #region PersonID
        public int PersonID {
            // Held in a hidden field so the chosen person survives postbacks; 0 means no existing
            // person is selected.
            get { return UIUtils.ParseInt(hdfPersonID.Value, 0); }
            set { hdfPersonID.Value = value.ToString(); }
        }
        #endregion

        #region PersonalInformationSource
        public DataTable PersonalInformationSource {
            // Written by the advanced-search handler and read right after within the same request;
            // it is not kept across postbacks.
            get { return objPersonalInformation; }
            set { objPersonalInformation = value; }
        }
        #endregion

        #region PersonalIdentifier
        public string PersonalIdentifier {
            // Trimmed here, while the handler calls in this class pass the untrimmed text box
            // values directly.
            get { return txtAdvancedSearch_PersonalIdentifier.Text.Trim(); }
        }
        #endregion

        #region FirstName
        public string FirstName {
            get { return txtAdvancedSearch_FirstName.Text.Trim(); }
        }
        #endregion

        #region MiddleName
        public string MiddleName {
            get { return txtAdvancedSearch_MiddleName.Text.Trim(); }
        }
        #endregion

        #region FirstLastName
        public string FirstLastName {
            get { return txtAdvancedSearch_FirstLastName.Text.Trim(); }
        }
        #endregion

        #region SecondLastName
        public string SecondLastName {
            get { return txtAdvancedSearch_SecondLastName.Text.Trim(); }
        }
        #endregion

        #region Email
        public string Email {
            get { return txtAdvancedSearch_Email.Text.Trim(); }
        }
        #endregion

        #region Gender
        public string Gender {
            // The selected value of the radio list; it is empty when nothing is selected, for
            // example after cleanAdvancedSeachControls.
            get { return rblAdvancedSearch_Gender.SelectedValue; }
        }
        #endregion

        #region BirthdayDate
        public DateTime? BirthdayDate {
            // Accepts only dd/MM/yyyy. Invalid text is erased from the box and null is returned,
            // so reading this property can change the form.
            get {
                
                DateTime birthday;
                if (this.txtAdvancedSearch_BirthdayDate.Text.Equals(string.Empty)) return null;
                try { 
                    birthday = DateTime.ParseExact(txtAdvancedSearch_BirthdayDate.Text, "dd/MM/yyyy", null);
                    return birthday;
                }catch {
                    txtAdvancedSearch_BirthdayDate.Text = "";
                    return null;
                }
            }
        }
        #endregion

        #region AllRecruiters
        public bool AllRecruiters {
            get { return cbAllRecruiters.Checked; }
        }
        #endregion

        #region SelectedRecruiterID
        public int SelectedRecruiterID {
            // Read by btnSaveChanges_Click, which treats 0 as no recruiter selected.
            get { return UIUtils.ParseInt(ddlRecruiters.SelectedValue, 0); }
        }
        #endregion

        #region SelectedWorkPlacesNumber        
        public int SelectedWorkPlacesNumber {
            get {
                // Text that does not parse falls back to the default of 0 given to
                // UIUtils.ParseInt.
                return UIUtils.ParseInt(tbAssignedWorkplaces.Text, 0);
            }
            set {
                tbAssignedWorkplaces.Text = value.ToString();
            }
        }
        #endregion

        #region MaxRows
        /// <summary>
        /// Obtiene el número maximo de filas que se deben devolver en la búsqueda.
        /// </summary>
        public int MaxRows {
            // Fixed page size of 20 rows for the candidate search.
            get { return 20; }
        }
        #endregion

        #region CurrentPage
        public int CurrentPage {
            // An empty hidden field means page 1, so the first search starts on page 1.
            get { return (hdnCurrentPage.Value.Equals(string.Empty)) ? 1 : int.Parse(hdnCurrentPage.Value); }
            set { hdnCurrentPage.Value = value.ToString(); }
        }
        #endregion

        #region TotalRows
        public int TotalRows {
            // PeopleBind reads this count, so it must be set before PeopleBind is called.
            get { return (hdnFoundRegisters.Value.Equals(string.Empty)) ? 0 : int.Parse(hdnFoundRegisters.Value); }
            set { hdnFoundRegisters.Value = value.ToString(); }
        }
        #endregion

        #region SelectedEndDate
        public DateTime SelectedEndDate {
            // DateTime.Parse follows the server culture; VacantInformationBind fills this box as
            // dd/MM/yyyy, and unparsable text throws.
            get { return DateTime.Parse(tbRecruiterEndDate.Text); }
        }
        #endregion

        #region VacantEndDate
        public DateTime VacantEndDate {
            // Holds the raw ToString of fecha_meta_vacante written by VacantInformationBind.
            get { return DateTime.Parse(hfFechaMetaVacante.Value); }
        }
        #endregion

        #region RecruiterContractedCandidates
        /// <summary>
        /// Obtiene el número de candidatos contratados del reclutador
        /// </summary>
        public int RecruiterContractedCandidates {
            // Written by VacantInformationBind from the recruiter's contracted count.
            get { return UIUtils.ParseInt(hfRecursosContratadasReclutador.Value, 0); }
        }
        #endregion

        #region Filters
        /// <summary>
        /// Obtiene los filtros de búsqueda seleccionados
        /// </summary>
        public string FiltersSearched {
            // Round-trips through a hidden field so the last filters survive postbacks.
            get { return hdnFiltersSearch.Value; }
            set { hdnFiltersSearch.Value = value; }
        }
        #endregion
        #endregion

        #region Public methods

        #region PeopleBind
        public void PeopleBind(object data) {
            // Both id lists are cleared before binding, so gdvPeople_RowDataBound rebuilds
            // hdnAllCandidatesCons from the new rows only.
            hdnAllCandidatesCons.Value = "";
            hdnPeoplePPChecked.Value = "";
            gdvPeople.DataSource = data;
            gdvPeople.DataBind();
            lblTotalRows.Text = TotalRows.ToString()+ " registrados encontrado(s)";
            if (TotalRows > 0) {
                // Selecting the current page requires that value to exist in ddlSelectedPage, so
                // BindPagesList must already list it. With no results, the page resets to 1 and
                // the pager is hidden.
                ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                pnlPager.Visible = true;
            } else { 
                CurrentPage = 1;
                pnlPager.Visible = false;
            }
        }
        #endregion

        public void VacantInformationBind(DataTable dtVacantInformation) {
            // An empty result redirects to login; otherwise row 0 supplies the vacancy-wide fields
            // (goal date, status, fast tracking, names, days).
            if ( dtVacantInformation.Rows.Count == 0 ) Response.Redirect(System.Web.Security.FormsAuthentication.LoginUrl);
            hfFechaMetaVacante.Value = dtVacantInformation.Rows[0]["fecha_meta_vacante"].ToString();
            #region Vacancy Status
            hdfVacancyStatusID.Value = dtVacantInformation.Rows[0]["id_estatus"].ToString();
            hdfFastTracking.Value = dtVacantInformation.Rows[0]["fast_tracking"].ToString();
            
            #endregion
            #region Recursos Asignados
            int assignedWorkplaces, recruiterContractedCandidates;
            // With several rows, the assigned and contracted counts and the bar percentage come
            // from the row whose id_persona equals RecruiterID. For example, rows for people 7 and
            // 9 with RecruiterID 9 use the second row. If no row matches, Select returns an empty
            // array and indexing [0] throws.
            if (dtVacantInformation.Rows.Count > 1) {
                DataRow []drResponsible = dtVacantInformation.Select("id_persona=" + RecruiterID.ToString());
                assignedWorkplaces = UIUtils.ParseInt(drResponsible[0]["recursos_asignados"].ToString(), 0);
                recruiterContractedCandidates = UIUtils.ParseInt(drResponsible[0]["recursos_contratados"].ToString(), 0);
                webProgressBar.ProgressPercentage = UIUtils.ParseDouble(drResponsible[0]["porcentaje_avance"].ToString(), 0);
            } else { 
                assignedWorkplaces = UIUtils.ParseInt(dtVacantInformation.Rows[0]["recursos_asignados"].ToString(), 0);
                recruiterContractedCandidates = UIUtils.ParseInt(dtVacantInformation.Rows[0]["recursos_contratados"].ToString(), 0);
                webProgressBar.ProgressPercentage = UIUtils.ParseDouble(dtVacantInformation.Rows[0]["porcentaje_avance"].ToString(), 0);
            }
            
            hfRecursosContratadasReclutador.Value = recruiterContractedCandidates.ToString();
            lblVacantName.Text = dtVacantInformation.Rows[0]["nombre_puesto"].ToString();            
            lblGeneralResponsible.Text = dtVacantInformation.Rows[0]["nombre_responsable"].ToString();
            lblBusyWorkplaces.Text = recruiterContractedCandidates.ToString() + " / " + assignedWorkplaces.ToString();
            
            #endregion
            #region Progress bar
            string days = dtVacantInformation.Rows[0]["dias_transcurridos"].ToString();
            string totalDays = dtVacantInformation.Rows[0]["dias_totales"].ToString();
            double progressPercentage = UIUtils.ParseDouble(dtVacantInformation.Rows[0]["porcentaje_avance"].ToString(), 0);
            // A day count of "-1" is shown as "No Calculado"; otherwise as elapsed/total, e.g. "12
            // / 30".
            string message = ( days == "-1" ) ? "No Calculado" : days + " / " + totalDays;
            webProgressBar.ProgressBarText = message;
            // The color uses row 0's percentage: 0 to 80 is green, above 80 up to 100 yellow, and
            // anything else (above 100 or negative) red. For example, 85 is yellow.
            if (progressPercentage >= 0 && progressPercentage <= 80) webProgressBar.ProgressBarStyle = "progress-bar-green";
            else if (progressPercentage > 80 && progressPercentage <= 100) webProgressBar.ProgressBarStyle = "progress-bar-yellow";
            else webProgressBar.ProgressBarStyle = "progress-bar-red";
            #endregion
            
            /// Determina si el usaurio tiene el rol : "Responsable General"
            DateTime endDate;
            // The read-only layout applies to a recruiter, to a fast-tracking vacancy, or when the
            // status is not "1". Remaining workplaces show as assigned minus contracted, e.g. 5
            // and 2 give 3, and 0 when contracted reaches assigned.
            if (PersonVacantRol.Equals(VacantRole.Recruiter) || bool.Parse(dtVacantInformation.Rows[0]["fast_tracking"].ToString()) || !hdfVacancyStatusID.Value.Equals("1")) { // Rol= Reclutador 
                lblResponsibleName.Text = dtVacantInformation.Rows[0]["nombre_reclutador"].ToString();
                ddlRecruiters.Attributes.Add("style", "display:none");
                cbAllRecruiters.Attributes.Add("style", "display:none");
                lblAssignedWorkplaces.Text = (assignedWorkplaces > recruiterContractedCandidates) ? (assignedWorkplaces - recruiterContractedCandidates).ToString() : "0";
                tbAssignedWorkplaces.Attributes.Add("style", "display:none");
                endDate = DateTime.Parse(dtVacantInformation.Rows[0]["fecha_meta"].ToString());
                lblRecruiterEndDate.Text = endDate.ToString("dd/MM/yyyy");
                tbRecruiterEndDate.Attributes.Add("style", "display:none");
                imgRecruiterBeginDate.Attributes.Add("style", "display:none");
                btnSaveChanges.Attributes.Add("style", "display:none");
            } else { // Rol = Responsable General
                // Editable layout for the general responsible: the recruiter is preselected from
                // the matching row. The workplace box and hfRecursosAsignados receive the plain
                // difference, without the floor at 0 used above.
                lblResponsibleName.Attributes.Add("style", "display:none");
                if (dtVacantInformation.Rows.Count > 1) {
                    DataRow[] drResponsible = dtVacantInformation.Select("id_persona=" + RecruiterID.ToString());
                    ddlRecruiters.SelectedValue = drResponsible[0]["id_persona"].ToString();
                } else
                    ddlRecruiters.SelectedValue = dtVacantInformation.Rows[0]["id_persona"].ToString();
                lblAssignedWorkplaces.Attributes.Add("style", "display:none");
                tbAssignedWorkplaces.Text = (assignedWorkplaces - recruiterContractedCandidates).ToString();
                hfRecursosAsignados.Value =  ( assignedWorkplaces - recruiterContractedCandidates ).ToString();
                endDate = DateTime.Parse(dtVacantInformation.Rows[0]["fecha_meta"].ToString());
                lblRecruiterEndDate.Attributes.Add("style", "display:none");
                tbRecruiterEndDate.Text = endDate.ToString("dd/MM/yyyy");
            }
            // Keeps the original goal date so btnSaveChanges_Click can tell whether the user
            // changed it.
            hdfRecruiterDate.Value = DateTime.Parse(dtVacantInformation.Rows[0]["fecha_meta"].ToString()).ToString("dd/MM/yyyy");
            #region Requisicion

            // The requisition is loaded only when id_requisicion is present; otherwise its link is
            // hidden.
            if (!(dtVacantInformation.Rows[0]["id_requisicion"] == DBNull.Value)) {
                ctrlRequisition.RequisitionID = int.Parse(dtVacantInformation.Rows[0]["id_requisicion"].ToString());
                ctrlRequisition.LoadRequisition();
            } else
                lnkRequisition.Visible = false;
            #endregion
        }
        #region PeopleStatusBind
        public void PeopleStatusBind(Dictionary<string, string> dictionary) {
            // Fills the candidate status filter, whose "0" or empty value CandidateStatusID reads
            // as no filter.
            SetDictionaryInList(ddlCandidateStatus, dictionary);
        }
        #endregion

        #region RecruitersBind
        public void RecruitersBind(Dictionary<string, string> data) {
            // Fills the recruiter list that SelectedRecruiterID and cbAllRecruiters_CheckedChanged
            // read.
            SetDictionaryInList(ddlRecruiters, data);
        }
        #endregion

        #region ValidateBirthDate
        /// <summary>
        /// Valida que la fecha de nacimiento ingresada no supere la fecha actual del sistema.
        /// </summary>
        protected void ValidateBirthDate(object source, ServerValidateEventArgs args) {
            // Valid only for an exact dd/MM/yyyy date from 1 January 1900 up to now; "01/01/1900"
            // reads the same in either day/month order. Empty text fails ParseExact and ends up
            // invalid in the catch. Out-of-range or unparsable text is also erased from the box.
            if (this.txtAdvancedSearch_BirthdayDate.Text.Equals(string.Empty)) args.IsValid = false;
            try {
                DateTime birthday = DateTime.ParseExact(txtAdvancedSearch_BirthdayDate.Text, "dd/MM/yyyy", null);
                if (birthday < System.DateTime.Now && birthday >= System.DateTime.Parse("01/01/1900")) args.IsValid = true;
                else {
                    txtAdvancedSearch_BirthdayDate.Text = "";
                    args.IsValid = false;
                }
            } catch {
                txtAdvancedSearch_BirthdayDate.Text = "";
                args.IsValid = false;
            }
        }
        #endregion

        #region BindPagesList
        public void BindPagesList(Dictionary<string, string> data) {
            // Drops the first list item after filling, so the item count that NEXT_PAGE treats as
            // the last page counts only the remaining pages.
            SetDictionaryInList(ddlSelectedPage, data);
            ddlSelectedPage.Items.RemoveAt(0);
        }
        #endregion
        #endregion

        #region Public events

        #region SearchPeople
        /// <summary>
        /// Evento lanzado cuando se realiza la búsqueda de candidatos
        /// </summary>
        public event Delegates.SearchHandler SearchPeople {
            // Custom accessors store subscribers in the private SearchHandler field so the page
            // can invoke it directly, which a plain event declared outside this class could not
            // allow.
            add { SearchHandler += value; }
            remove { SearchHandler -= value; }
        }
        #endregion

        #region SavePerson
        public event Delegates.SaveHandler SavePerson {
            // Invoked by btnAdvancedSearch_SaveCandidate_Click only after validation passes and,
            // for a new person, only when the pre-save search finds no matches.
            add { SaveHandler += value; }
            remove { SaveHandler -= value; }
        }
        #endregion

        #region AdvancedSearchPerson
        public event Delegates.PersonAdvancedSearchHandler AdvancedSearchPerson {
            // Invoked with the nine advanced-search values and the company id, and expected to
            // leave its matches in PersonalInformationSource.
            add { AdvancedSearchHandler += value; }
            remove { AdvancedSearchHandler -= value; }
        }
        #endregion

        #region SearchPerson
        public event Delegates.RecruitersSearchHandler SearchRecruiters {
            // Raised when the all-recruiters checkbox changes, before a recruiter is selected in
            // the reloaded list.
            add { RecruitersSearchHandler += value; }
            remove { RecruitersSearchHandler -= value; }
        }
        #endregion
        #region SaveRecruiterInformation
        public event Delegates.RecruiterInformationSaveHandler SaveRecruiterInformation {
            // Raised from btnSaveChanges_Click only after the date and recruiter checks pass; it
            // is invoked without a null test.
            add { RecruiterInformationSaveHandler += value; }
            remove { RecruiterInformationSaveHandler -= value; }
        }
        #endregion

        #region GetVacantInformation
        /// <summary>
        /// El evento producido cuando se intenta obtener la vacante
        /// </summary>
        public event Delegates.VacantInformationGetHandler GetVacantInformation {
            // Stored like the others, but no handler in this class invokes
            // VacantInformationGetHandler.
            add { VacantInformationGetHandler += value; }
            remove { VacantInformationGetHandler -= value; }
        }
        #endregion
        #endregion
    }
}

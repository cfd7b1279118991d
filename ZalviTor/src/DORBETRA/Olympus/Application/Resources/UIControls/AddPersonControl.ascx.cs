using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using Presenter.EnterpriseDesign.Catalogs;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using System.Drawing.Imaging;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Application.Resources.UIControls;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class AddPersonControl : System.Web.UI.UserControl, IAddPersonControlView
    {
        #region Constants
        private const string PERSON_NAME = "PERSON_NAME_SEARCH";
        private const string CANDIDATE_PHOTO = "CANDIDATE_PHOTO_";
        #endregion

        #region Variables

        private AddPersonControlPresenter objPresenter;
        private bool blnIsPostBack;
        private bool blnIsEvent;
        bool blnIsExistingPerson = false;
        private bool blnFromDashboard;
        private int intLanguageID;
        private int? intVacancyID;

        private DataTable objNationalitiesSource;
        private DataTable objPersonalInformationSource;
        private SecurityController SecObj;

        /// <summary>
        /// The host page must derive from BasePage, or this cast throws InvalidCastException.
        /// </summary>
        private BasePage CurrentPage
        {
            get { return (BasePage)this.Page; }
        }
        #endregion

        #region Helper
        /// <summary>
        /// Gets a session value of the compiling page
        /// </summary>
        /// <param name="key">The key of the session</param>
        /// <returns>The value</returns>
        public object GetSessionValue(string key)
        {
            return Session[GetSessionKey(key)];
        }

        /// <summary>
        /// Gets the session key
        /// </summary>
        /// <param name="prefix">The name of the key</param>
        /// <returns>The full key</returns>
        protected string GetSessionKey(string prefix)
        {
            // Every session key used by this control is the given prefix followed by the session
            // id. For example, "Session.LanguageID" becomes "Session.LanguageID" plus the id. Code
            // that writes these entries elsewhere must build the key the same way.
            return prefix + Session.SessionID;
        }

        public int Tests
        {
            get
            {
                return this.ProgCtrl.SelectedTests;
            }
        }

        /// <summary>
        /// Indicates if the selected test are bilingue or not
        /// </summary>
        public bool IsBilingue
        {
            get
            {
                return this.ProgCtrl.IsBilingue;
            }
        }/// <summary>
        /// Gets the status of the Interview dependin on the company configuration
        /// </summary>
        private bool ShowInterview
        {
            get { return ((BasePage)this.Page).ShowInterview; }
        }

        /// <summary>
        /// Gets the status of the Psychometrics dependin on the company configuration
        /// </summary>
        private bool ShowPsychometric
        {
            get { return ((BasePage)this.Page).ShowPsychometrics; }
        }

        #endregion

        

        /// <summary>
        /// Dummy callback for displaying the dummy bitmap.
        /// </summary>
        /// <returns>None</returns>
        public bool ThumbnailCallback()
        {
            return true;
        }

        /// <summary>
        /// Gets the JPEG image codec info.
        /// </summary>
        /// <returns>Codec</returns>
        public static ImageCodecInfo GetJpgCodecInfo()
        {
            ImageCodecInfo infobjImageCodecInfo = null;
            // The encoder is matched by comparing GUID strings case-insensitively. null is
            // returned when no JPEG encoder is installed.
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                if (codec.FormatID.ToString().ToUpper() == ImageFormat.Jpeg.Guid.ToString().ToUpper())
                {
                    infobjImageCodecInfo = codec;
                    break;
                }

            return infobjImageCodecInfo;
        }

        /// <summary>
        /// Gets the encoder parameters.
        /// </summary>
        /// <param name="quality">The quality resulting image</param>
        /// <returns>Encoder</returns>
        public static EncoderParameters GetEncoderParameters(long quality)
        {
            // The parameterless constructor allocates exactly one slot, which holds the quality
            // parameter, normally 0 to 100.
            EncoderParameters infobjEncoderParameters = new EncoderParameters();
            EncoderParameter objEncoderParameter = new EncoderParameter(Encoder.Quality, quality);
            infobjEncoderParameters.Param[0] = objEncoderParameter;

            return infobjEncoderParameters;
        }


        #region

        /// <summary>
        /// Page initial configs.
        /// </summary>
        private void ConfigurePage()
        {
            this.txtBirthdayDate.Attributes.Add("onchange", "CalculatingAge();");
            this.txtBirthdayDate.Attributes.Add("onblur", "VerifyBirthDayDate();");
            this.txtBirthdayDate.Attributes.Add("onfocus", "SetFocusInBirthdayDate()");
            this.txtStreet.Attributes.Add("onkeypress", "return VerifyStreetLength(event);");
            this.ddlUniversity.Attributes.Add("onChange", "return OnSelectIndexChangedUniversity();");
            this.ProfessionalCareerddl.Attributes.Add("onChange", "return OnSelectIndexChangedCareer();");

            this.hdnValidateInt.Value = ShowInterview.ToString();
            this.tabPsychometric.Visible = ShowPsychometric;
            this.tabInterview.Visible = ShowInterview;
            this.InterviewControl.ShowOptions = false;

            // Consultancy and the lite product both drop the second process option. When both
            // apply and the list has more than two items, two items are removed.
            if (this.ForConsultancy)
            {
                if (this.rblProcessOptions.Items.Count > 1)
                    this.rblProcessOptions.Items.RemoveAt(1);
            }

            if (this.SecObj.ProductLite)
                if (this.rblProcessOptions.Items.Count > 1)
                    this.rblProcessOptions.Items.RemoveAt(1);
        }

        /// <summary>
        /// Gets the person's age.
        /// </summary>
        /// <param name="birthDay">The person's birthday</param>
        /// <returns>The person's age</returns>
        private int GetAge(DateTime birthDay)
        {
            int intAge = 0;
            int intYears = 0;

            DateTime currentDate;
            int intCurrentDay = 0, intCurrentMonth = 0, intCurrentYear = 0;

            int intBirthDay = birthDay.Day;
            int intBirthMonth = birthDay.Month;
            int intBirthYear = birthDay.Year;

            currentDate = DateTime.Now;
            intCurrentDay = currentDate.Day;
            intCurrentMonth = currentDate.Month;
            intCurrentYear = currentDate.Year;

            intYears = (intCurrentYear - intBirthYear);

            intAge = intYears;

            if (intBirthMonth == intCurrentMonth && intBirthDay == intCurrentDay)
                intAge = intYears;
            else if (intBirthMonth > intCurrentMonth)
                intAge--;
            else if (intBirthYear < DateTime.Now.Year && intBirthMonth == intCurrentMonth && intCurrentDay < intBirthDay)
                intAge--;
            else
                intAge = intYears;

            return intAge;
        }

        /// <summary>
        /// Sets the control states based on their pinned values.
        /// </summary>
        private void SetValues()
        {
            // Each pinned field ("pin-add" in its Cls hidden field) is disabled, and its button
            // takes the same CSS class.
            if (this.SchoolingLevelsCls.Value == "pin-add")
            {
                this.SchoolingLevelsddl.Enabled = false;
                this.SchoolingLevelsImg.CssClass = this.SchoolingLevelsCls.Value;
            }

            if (this.GenderCls.Value == "pin-add")
            {
                this.GenderRbl.Enabled = false;
                this.GenderImg.CssClass = this.GenderCls.Value;
            }

            if (this.MaritalStatusCls.Value == "pin-add")
            {
                this.MaritalStatusddl.Enabled = false;
                this.MaritalStatusImg.CssClass = this.MaritalStatusCls.Value;
            }

            if (this.SchoolNameCls.Value == "pin-add")
            {
                this.SchoolNametxt.Enabled = false;
                this.SchoolNameImg.CssClass = this.SchoolNameCls.Value;
            }

            if (this.SchoolingLevelsCls.Value == "pin-add")
            {
                this.SchoolingLevelsddl.Enabled = false;
                this.SchoolingLevelsImg.CssClass = this.SchoolingLevelsCls.Value;
            }

            if (this.ProfessionalCareerCls.Value == "pin-add")
            {
                this.ProfessionalCareerddl.Enabled = false;
                this.ProfessionalCareerImg.CssClass = this.ProfessionalCareerCls.Value;
            }
        }

        /// <summary>
        /// Clears the controls
        /// </summary>
        public void ClearControls()
        {
            this.txtPersonalIdentifier.Text = string.Empty;
            this.txtFirstName.Text = string.Empty;
            this.txtMiddleName.Text = string.Empty;
            this.txtFirstLastName.Text = string.Empty;
            this.txtSecondLastName.Text = string.Empty;
            this.txtEmail.Text = string.Empty;
            this.txtBirthdayDate.Text = string.Empty;
            this.txtStreet.Text = string.Empty;
            this.chkAllRegister.Checked = false;
            this.chkAllRegister.Visible = false;
            this.ctrlSchoolLocation.ResetControl();
            this.ctrlBirthLocation.ResetControl();
            this.txtFaceBook.Text = string.Empty;
            this.txtTwitter.Text = string.Empty;
            this.txtPhone.Text = string.Empty;
            this.txtMobilePhone.Text = string.Empty;
            this.txtOtherCareer.Text = string.Empty;

            // Fields pinned with "pin-add" keep their value and are rendered disabled. Unpinned
            // fields are reset and marked "pin-quit".
            if (this.GenderCls.Value != "pin-add")
            {
                this.GenderImg.CssClass = "pin-quit";
                // Unpinned gender resets to the first option rather than to no selection.
                this.GenderRbl.Items[0].Selected = true;
                this.GenderRbl.Items[1].Selected = false;
            }
            else
            {
                this.GenderImg.CssClass = "pin-add";
                this.GenderRbl.Attributes.Add("disabled", "true");
            }

            if (this.MaritalStatusCls.Value != "pin-add")
            {
                this.MaritalStatusImg.CssClass = "pin-quit";
                this.MaritalStatusddl.SelectedIndex = -1;
            }
            else
            {
                this.MaritalStatusImg.CssClass = "pin-add";
                this.MaritalStatusddl.Attributes.Add("disabled", "true");
            }

            if (this.SchoolingLevelsCls.Value != "pin-add")
            {
                this.SchoolingLevelsImg.CssClass = "pin-quit";
                this.SchoolingLevelsddl.SelectedIndex = -1;
            }
            else
            {
                this.SchoolingLevelsImg.CssClass = "pin-add";
                this.SchoolingLevelsddl.Attributes.Add("disabled", "true");
            }

            if (this.ProfessionalCareerCls.Value != "pin-add")
            {
                this.ProfessionalCareerImg.CssClass = "pin-quit";
                this.ProfessionalCareerddl.SelectedIndex = -1;
            }
            else
            {
                this.ProfessionalCareerImg.CssClass = "pin-add";
                this.ProfessionalCareerddl.Attributes.Add("disabled", "true");
            }

            if (this.UniversityCls.Value != "pin-add")
            {
                this.SchoolNameImg.CssClass = "pin-quit";
                this.ddlUniversity.SelectedIndex = -1;
            }
            else
            {
                this.SchoolNameImg.CssClass = "pin-add";
                this.ddlUniversity.Attributes.Add("disabled", "true");
            }

            if (this.SchoolNameCls.Value != "pin-add")
            {
                this.SchoolNameImg.CssClass = "pin-quit";
                this.SchoolNametxt.Text = string.Empty;
            }
            else
            {
                this.SchoolNameImg.CssClass = "pin-add";
                this.SchoolNametxt.Attributes.Add("disabled", "true");
            }

            if (this.ShowPsychometric)
            {

                this.ProgCtrl.UserName = string.Empty;
                this.ProgCtrl.Password = string.Empty;

                this.ProgCtrl.ResetControl();
                this.ProgCtrl.OrganizationalLevelID = null;
                this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                this.ProgCtrl.LoadTest(false);
            }

            if (this.ShowInterview)
            {
                // Drops the interviewer table kept in session so it is not carried over to the
                // next candidate.
                this.CurrentPage.RemoveSessionValue("dtInterviewers");
                this.InterviewControl.JobPositionID = 0;
                this.InterviewControl.PersonProcessID = 0;
                this.InterviewControl.LoadInterviewControl(false);
            }

            this.CtrlHistorico.Visible = false;
            this.udpHistorical.Update();
            this.BtnRetomar.Visible = true;
            this.GrdSearchResults.DataSource = null;
            this.GrdSearchResults.DataBind();
            this.udpSearchResults.Update();

            this.HdnPersonId.Value = string.Empty;
            this.HdnPersonProcessID.Value = string.Empty;
            this.hdnPersonNameToSearch.Value = string.Empty;
            this.rblProcessOptions.Items[0].Selected = false;

            // Items[1] is touched only when neither ConfigurePage removal applied. Otherwise index
            // 1 may not exist, or may refer to another option.
            if (!this.ForConsultancy)
                if (!this.SecObj.ProductLite)
                    this.rblProcessOptions.Items[1].Selected = false;

            this.lblProcessTitle.Text = "---";
            this.lblProcessResource.Text = "---";
            this.ddlProcessList.Items.Clear();
            this.ddlProcessResource.Items.Clear();

            this.pnlAssignProcess.Visible = true;
            this.divCopyOption.Visible = false;
            this.pnlCopyInstrucction.Visible = false;

            this.udpProcessList.Update();
            this.udpGeneralPersonalInformation.Update();
            this.ddlSegmentList.Visible = false;
            this.lblSegment.Visible = false;
            this.txtReferredBy.Text = "";
        }

        /// <summary>
        /// Loads the full programming test.
        /// </summary>
        public void LoadFullTest()
        {
            this.ProgCtrl.LoadTest(false);
        }

        /// <summary>
        /// When a candidate is selected, method is executed to load personal information data
        /// </summary>
        public void LoadPersonalInformation()
        {
            // Nothing loads unless a handler is attached to PersonalInformationGet.
            if (this.PersonalInformationGet != null)
            {
                PersonalInformationGet();

                this.CtrlHistorico.PersonID = this.PersonID;
                this.CtrlHistorico.AffectedPersonProcessID = this.PersonProcessID;
                this.CtrlHistorico.LoadControl();
                this.CtrlHistorico.Visible = true;

                if (this.ShowPsychometric)
                {
                    this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                    this.ProgCtrl.PersonProcessID = PersonProcessID;
                    this.ProgCtrl.LoadTest(false);
                }

                // Retake stays available unless the process is known to be open.
                this.BtnRetomar.Visible = (this.ProgCtrl.IsOpenProcess == null || this.ProgCtrl.IsOpenProcess == false);

                this.udpGeneralPersonalInformation.Update();
                this.udpHistorical.Update();
                this.udpRetomar.Update();

                this.pnlAssignProcess.Visible = false;
                this.divCopyOption.Visible = true;
                this.pnlCopyInstrucction.Visible = true;

                this.udpProcessList.Update();

                if (this.ShowInterview)
                {
                    this.InterviewControl.PersonProcessID = this.PersonProcessID;
                    // An unknown open state (null) is treated as open for the interview control.
                    this.InterviewControl.IsOpenedProcess = (this.ProgCtrl.IsOpenProcess == null || bool.Parse(this.ProgCtrl.IsOpenProcess.ToString()));
                    this.InterviewControl.LoadInterviewControl(false);
                }

                this.tabPsychometric.Visible = ShowPsychometric;
                this.tabInterview.Visible = ShowInterview;
            }
        }

        /// <summary>
        /// Gets the candidates who match the name.
        /// </summary>
        public void SearchPersonByName()
        {
            if (!this.NameToSearch.Equals(string.Empty))
            {
                if (this.SearchPerson != null)
                {
                    this.SearchPerson();
                    // GrdSearchResults.Rows counts only the rows on the current grid page. One
                    // match loads that person directly. Zero or several matches open the results
                    // popup, and when zero, the popup shows an empty grid.
                    if (this.GrdSearchResults.Rows.Count > 1)
                    {
                        this.udpSearchResults.Update();
                        this.modSearchResults.Show();
                    }
                    else if (this.GrdSearchResults.Rows.Count == 1)
                    {
                        this.LoadPersonalInformation();
                        this.udpGeneralPersonalInformation.Update();
                        this.udpHistorical.Update();
                        this.udpRetomar.Update();
                    }
                    else
                    {
                        this.udpSearchResults.Update();
                        this.modSearchResults.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Loads the interview control
        /// </summary>
        public void LoadInterview()
        {
            if (this.ShowInterview)
            {
                this.InterviewControl.JobPositionID = 0;
                this.InterviewControl.PersonProcessID = 0;
                this.InterviewControl.LoadInterviewControl(false);
            }
        }

        /// <summary>
        /// When the candidate comes from events, method is executed to load personal information data
        /// </summary>
        /// <param name="EventID"></param>
        private void LoadPersonalInformationFromEvents(int EventID)
        {
            // Requires an item with the text "Eventos". FindByText returns null otherwise.
            this.rblProcessOptions.Items.FindByText("Eventos").Selected = true;

            if (this.SearchProcesses != null)
            {
                this.SearchProcesses();

                // Index 0 of the option list is treated as the vacancy choice here and in
                // rblProcessOptions_SelectedIndexChanged.
                if (this.rblProcessOptions.Items[0].Selected)
                    this.lblProcessResource.Text = "Puestos";
                else
                    this.lblProcessResource.Text = "Reclutadores";

                this.ddlProcessResource.Items.Clear();
            }

            // An event id above 0 selects that event after reloading the list. An id missing from
            // the list leaves nothing selected. Resources are then requested for whatever
            // ProcessID reports.
            if (EventID > 0)
            {
                this.ddlProcessList.ClearSelection();
                this.SearchProcesses();
                ListItem itmEvent = this.ddlProcessList.Items.FindByValue(EventID.ToString());
                if (itmEvent != null)
                    itmEvent.Selected = true;
                this.udpProcessList.Update();

                this.SearchProcessResources();
            }
        }
        #endregion

        /// <summary>
        /// Page load event.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // SecObj must exist before ConfigurePage, which reads SecObj.ProductLite.
            this.SecObj = new SecurityController();
            // ConfigurePage runs on every request, postbacks included. Its item removals are
            // guarded by Count > 1, so a list already reduced from view state is not shortened
            // again.
            this.ConfigurePage();

            string strUrl = HttpContext.Current.Request.Url.AbsoluteUri;
            // The match is case-sensitive and covers the whole absolute URI, including the query
            // string.
            if (strUrl.Contains("Dashboard"))
                this.CtrlHistorico.IsTracking = true;
            else
                this.CtrlHistorico.IsTracking = false;

            if (!IsPostBack)
            {

                this.ProgCtrl.OrganizationalLevelID = null;
                this.ProgCtrl.ForConsultancy = this.ForConsultancy;
                this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                this.ProgCtrl.LoadTest(false);

                if (this.ShowInterview)
                    this.InterviewControl.CompanyID = this.CurrentCompany.CompanyID;

                this.OrgLevel = 0;
            }

            // The presenter is built on every request because the field is not persisted. Control
            // event handlers run after Page_Load, so objPresenter is always set when they use it.
            this.objPresenter = new AddPersonControlPresenter(this, IsPostBack);
            this.objPresenter.Initialize();

            if (!IsPostBack)
            {
                if (!this.ForConsultancy)
                {
                    if (!this.SecObj.ProductLite)
                    {
                        // Outside consultancy and the lite product, any preselection other than
                        // "Vacantes" is cleared. The exception is a request from the dashboard. An
                        // event request coming from the dashboard reselects "Eventos".
                        if ((this.rblProcessOptions.SelectedItem == null || !this.rblProcessOptions.Items.FindByText("Vacantes").Selected) && !this.blnFromDashboard)
                        {
                            this.rblProcessOptions.ClearSelection();


                            if (this.blnIsEvent && this.hdnFromDashboard.Value != "")
                            {
                                this.rblProcessOptions.ClearSelection();
                                this.rblProcessOptions.Items.FindByText("Eventos").Selected = true;
                            }
                        }

                        if (!this.rblProcessOptions.Items.FindByText("Vacantes").Selected && !this.rblProcessOptions.Items.FindByText("Eventos").Selected)
                        {
                            this.rblProcessOptions.ClearSelection();
                           
                        }
                    }
                }
                else
                {
                    this.rblProcessOptions.ClearSelection();
                    
                }
            }
            // In consultancy mode without "Eventos" selected, this selects "Eventos" and fills the
            // process list. Passing 0 skips preselecting a specific event.
            if (this.ForConsultancy && !this.IsEvent)
                this.LoadPersonalInformationFromEvents(0);
        }

        /// <summary>
        /// Handles the btnAccept click event of the control.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void btnSaveCandidate_Click(object sender, EventArgs e)
        {
            if (this.VerifyExistingPerson != null)
            {
                this.VerifyExistingPerson();

                // The save goes ahead only when the psychometric user name typed in ProgCtrl is
                // not already taken, or when the company parameter bit_generacion_estandar is
                // true. That parameter must hold text that Convert.ToBoolean accepts, such as
                // "True" or "False". When neither condition holds, the else branch shows
                // MensajeError and blanks the credentials so the user must type new ones.
                if (!this.objPresenter.ExistsUser(this.ProgCtrl.UserName.Trim()) || Convert.ToBoolean(this.CurrentPage.CurrentCompanyConfiguration.ConfigurationParameters["bit_generacion_estandar"]) == true)
                {
                    if (this.IsExistingPerson == true)
                        this.modSearchResults.Show();
                    else
                    {
                        if (this.SavePersonalInformation != null)
                        {
                            int limit = int.Parse(CurrentPage.CurrentCompanyConfiguration.ConfigurationParameters["limite_evaluados"]);
                            // Only a positive remaining count or exactly -1 lets the save
                            // continue. A value of 0, or any other negative value, leads to the
                            // "no evaluations available" alert. The parameter must be an integer
                            // string, because int.Parse throws on a missing or non-numeric value.
                            if (int.Parse(CurrentPage.CurrentCompanyConfiguration.ConfigurationParameters["limite_evaluados"]) > 0 || int.Parse(CurrentPage.CurrentCompanyConfiguration.ConfigurationParameters["limite_evaluados"]) == -1)
                            {

                                bool bProgrammingSaved = false;
                                // SavePersonalInformation must run first. Its handler is what
                                // leaves a non-zero PersonID in HdnPersonId, and everything that
                                // follows is skipped while PersonID is still 0.
                                this.SavePersonalInformation();

                                if (this.PersonID != 0 && this.SaveProcess != null)
                                {
                                    // ActionType 0 is a new person. Every save creates a process
                                    // and consumes one evaluation through UpdateEvaluateLimit.
                                    // ActionType comes from HdnActionType through int.Parse, so
                                    // the hidden field must be filled before this click, or the
                                    // getter throws.
                                    if (this.ActionType == 0)
                                    {
                                        this.SaveProcess();
                                        this.objPresenter.UpdateEvaluateLimit(CurrentCompany.CompanyID);
                                    }
                                    else
                                    {
                                        // On an existing person (ActionType 1), a process is
                                        // created only when PersonProcessID is 0.
                                        // lnkAssignProcess_Click produces that case by moving the
                                        // current id into PersonProcessIDCopy. After the new
                                        // process exists, the copy id is reset so a later save
                                        // does not reuse it.
                                        if (this.PersonProcessID == 0)
                                        {
                                            this.SaveProcess();
                                            this.PersonProcessIDCopy = 0;
                                            this.hdnPersonProcessCopy.Value = string.Empty;
                                        }
                                    }

                                    if (this.ShowPsychometric)
                                    {
                                        // The psychometric programming and the interview are saved
                                        // only after SaveProcess, because both read
                                        // PersonProcessID, which the process save is expected to
                                        // have set.
                                        this.ProgCtrl.CurrentPersonProcessID = this.PersonProcessID;
                                        this.ProgCtrl.PeopleProcesses = this.PeopleProcesses;
                                        this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                                        this.ProgCtrl.UseCleaverOp = this.UseCleaverOperario;
                                        bProgrammingSaved = this.ProgCtrl.SavePsiProgramming();
                                    }

                                    if (this.ShowInterview)
                                    {
                                        this.InterviewControl.PersonProcessID = this.PersonProcessID;
                                        this.InterviewControl.SaveInterview();
                                    }

                                    // btnOk_Click reads these two session entries to build its
                                    // redirect. They must be written before the confirmation modal
                                    // can be shown.
                                    Session.Add("sPersonID", this.PersonID);
                                    Session.Add("sPersonProcessID", this.PersonProcessID);

                                    if (this.ActionType == 0)
                                    {
                                        // The form is reset only for a new person. An existing
                                        // person's data stays on screen after saving.
                                        this.ClearControls();

                                        if (this.ShowPsychometric)
                                        {
                                            this.ProgCtrl.OrganizationalLevelID = null;
                                            this.ProgCtrl.LoadTest(false);
                                            this.ProgCtrl.UserName = string.Empty;
                                            this.ProgCtrl.Password = string.Empty;
                                            this.ProgCtrl.ResetControl();
                                        }

                                        if (this.ShowInterview)
                                        {
                                            this.InterviewControl.PersonProcessID = 0;
                                            this.InterviewControl.VacantID = 0;
                                            this.InterviewControl.LoadInterviewControl(false);
                                        }
                                    }

                                    this.ProgCtrl.DisplayHideLanguageControl();

                                    ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('La información ha sido registrada.'); $().maxlength(); $('textarea').bind('paste', function (e) { return false; });");
                                    // Roles FA and SP get the confirmation modal, whose OK button
                                    // redirects to the candidate page. Every other role just has
                                    // the panel hidden by script.
                                    if (((BasePage)this.Page).CurrentCredentials.Codigo_Rol == "FA" || ((BasePage)this.Page).CurrentCredentials.Codigo_Rol == "SP")
                                        modal_Mensaje_add_person.Show();
                                    else
                                        ((BasePage)this.Page).ExecuteScriptInUpdatePanel("HideControlPanelAddPerson();");

                                }
                                // This runs whenever the evaluation limit check passed, even when
                                // PersonID stayed 0 and nothing else was saved.
                                SecurityController security = new SecurityController();
                                security.UpdateCompanyInfo(this.Page, this.CurrentPage.CurrentCredentials.UserID, this.LanguageID);
                            }
                            else
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Error", "alert('No cuenta con Evaluaciones disponibles para Agregar este candidato. Favor de ponerse en contacto con el administrador del sistema.');", true);
                        }

                    }
                }
                else
                {
                    ((BasePage)this.Page).ExecuteScriptInUpdatePanel("MensajeError();");
                    this.ProgCtrl.UserName = string.Empty;
                    this.ProgCtrl.Password = string.Empty;
                }
            }

            ((BasePage)this.Page).ExecuteScriptInUpdatePanel("HideLoading();");
        }

        /// <summary>
        /// Hide the personalInfo panel
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void BtnCloseInfoPanel_Click(object sender, EventArgs e)
        {
            this.ClearControls();
        }

        /// <summary>
        /// Retake a test
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void BtnRetomar_Click(object sender, EventArgs e)
        {
            // A retake is requested only when the historical control has both a test id and an
            // exam id.
            if (this.CtrlHistorico.PruebaID != 0 && this.CtrlHistorico.ExamID != 0)
                this.ProgCtrl.RetakeTest(this.CtrlHistorico.PruebaID, this.CtrlHistorico.ExamID);
        }

        /// <summary>
        /// LoadPersonalInformation
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void GrdSearchResults_RowCommand(Object sender, CommandEventArgs e)
        {
            // The grid's CommandArgument is expected as "PersonProcessID|PersonID|IsOpen", for
            // example "42|17|True". Index 2 goes through bool.Parse, so it must read "True" or
            // "False", in any letter case. Fewer than three parts throws IndexOutOfRangeException.
            string[] strValues = e.CommandArgument.ToString().Split(new[] { '|' });

            if (e.CommandName == "SELECT")
            {
                // PersonID and PersonProcessID are stored before PersonalInformationGet is raised,
                // because its handler reads them to load the record.
                this.PersonID = this.CtrlHistorico.PersonID = int.Parse(strValues[1]);
                this.PersonProcessID = int.Parse(strValues[0]);

                if (this.PersonalInformationGet != null)
                {
                    this.BtnRetomar.Visible = bool.Parse(strValues[2]);
                    // Marks the form as editing an existing person, so btnSaveCandidate_Click
                    // takes the ActionType 1 branch and does not consume an evaluation.
                    this.ActionType = 1;

                    this.PersonalInformationGet();

                    this.CtrlHistorico.AffectedPersonProcessID = this.PersonProcessID;
                    this.CtrlHistorico.LoadControl();
                    this.CtrlHistorico.Visible = true;

                    if (this.ShowPsychometric)
                    {
                        this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                        this.ProgCtrl.IsOpenProcess = bool.Parse(strValues[2]);
                        this.ProgCtrl.PersonProcessID = this.PersonProcessID;
                        this.ProgCtrl.LoadTest(false);
                    }

                    if (this.ShowInterview)
                    {
                        this.InterviewControl.PersonProcessID = this.PersonProcessID;
                        this.InterviewControl.IsOpenedProcess = bool.Parse(strValues[2]);
                        this.InterviewControl.LoadInterviewControl(false);
                    }

                    this.pnlAssignProcess.Visible = false;
                    this.divCopyOption.Visible = true;
                    this.pnlCopyInstrucction.Visible = true;

                    this.udpProcessList.Update();
                    this.udpGeneralPersonalInformation.Update();
                    this.udpHistorical.Update();
                    this.udpRetomar.Update();
                }

                this.modSearchResults.Hide();
            }
        }

        /// <summary>
        /// Lgic when the process is selecte d( Vacancy or event)
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void rblProcessOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SearchProcesses != null)
            {
                this.SearchProcesses();

                if (this.rblProcessOptions.Items[0].Selected)
                {
                    this.lblProcessResource.Text = "Puestos";
                    this.ddlSegmentList.Visible = true;
                    this.lblSegment.Visible = true;
                    this.SearchSegments();
                }
                else
                {
                    this.lblProcessResource.Text = "Reclutadores";
                    this.ddlSegmentList.Visible = false;
                    this.lblSegment.Visible = false;
                }

                this.ddlProcessResource.Items.Clear();

                if (this.ShowPsychometric)
                {
                    this.ProgCtrl.OrganizationalLevelID = null;
                    this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                    this.ProgCtrl.LoadTest(false);
                }

                if (this.ShowInterview)
                {
                    this.InterviewControl.VacantID = this.ProcessID;
                    this.InterviewControl.JobPositionID = 0;
                    this.InterviewControl.PersonProcessID = 0;
                    this.InterviewControl.LoadInterviewControl(false);
                }
            }
        }

        /// <summary>
        /// Lgic when the process is selecte d( Vacancy or event)
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void ddlProcessList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.SearchProcessResources != null)
            {
                if (!this.IsEvent)
                {
                    if (this.OrgLevelGet != null && this.SearchVacancyInformation != null)
                    {
                        this.SearchVacancyInformation();
                        this.OrgLevelGet();

                        if (this.ShowPsychometric)
                        {
                            this.ProgCtrl.OrganizationalLevelID = this.OrgLevel;

                            // JobPositionID never returns null: an empty hidden field reads as 0.
                            // The cast therefore passes 0 rather than throwing when no position
                            // was stored.
                            if (this.ddlProcessResource.SelectedValue != null)
                                this.ProgCtrl.JobPositionID = (int)this.JobPositionID;

                            this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                            this.ProgCtrl.UseCleaverOp = this.UseCleaverOperario;
                            this.ProgCtrl.OrgLevBilingual = this.IsOrgLevelBiligual;
                            this.ProgCtrl.LoadTest(false);
                            this.ProgCtrl.DisplayHideLanguageControl();
                        }

                        if (this.ShowInterview)
                            this.InterviewControl.JobPositionID = (int)this.JobPositionID;

                        this.ProgCtrl.DisplayHideLanguageControl();

                    }
                }
                else
                {
                    if (this.ShowInterview)
                        this.InterviewControl.JobPositionID = 0;
                }

                // VacantID is assigned even when interviews are hidden, because
                // BindProcessResources reads it while the resource list is being filled.
                this.InterviewControl.VacantID = this.ProcessID;

                if (this.ShowInterview)
                {
                    this.InterviewControl.PersonProcessID = 0;
                    // Interviews reload for any vacancy other than 0. The null test matters only
                    // if VacantID is nullable.
                    if (this.InterviewControl.VacantID != 0 || this.InterviewControl.VacantID == null)
                        this.InterviewControl.LoadInterviewControl(false);
                }
                this.SearchProcessResources();
            }
        }

        /// <summary>
        /// Logic only when is an event
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void ddlProcessResource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the default entry and clears the position. Real selections start at 1,
            // and their values must be numeric.
            if (this.ddlProcessResource.SelectedIndex > 0)
            {
                if (this.IsEvent)
                {
                    if (this.OrgLevelGet != null)
                    {
                        this.OrgLevelGet();

                        if (this.ShowPsychometric)
                        {
                            this.ProgCtrl.OrganizationalLevelID = this.OrgLevel;
                            this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                            this.ProgCtrl.UseCleaverOp = this.UseCleaverOperario;
                            this.ProgCtrl.OrgLevBilingual = this.IsOrgLevelBiligual;

                            if (this.IsEvent)
                                this.ProgCtrl.JobPositionID = int.Parse(this.ddlProcessResource.SelectedValue);

                            this.ProgCtrl.LoadTest(false);
                            this.ProgCtrl.DisplayHideLanguageControl();
                        }

                        if (this.ShowInterview)
                        {
                            this.InterviewControl.VacantID = this.ProcessID;
                            this.InterviewControl.JobPositionID = int.Parse(this.ddlProcessResource.SelectedValue);
                            this.InterviewControl.PersonProcessID = 0;
                        }
                    }

                    // Stores the chosen position so later code reading JobPositionID sees it after
                    // the postback.
                    this.JobPositionID = int.Parse(this.ddlProcessResource.SelectedValue);
                }

                if (this.ShowInterview)
                    this.InterviewControl.LoadInterviewControl(false);
            }
            else
                if (this.ddlProcessResource.SelectedIndex == 0)
                {
                    this.InterviewControl.JobPositionID = 0;

                    if (this.ShowInterview)
                    {
                        this.InterviewControl.LoadInterviewControl(false);
                    }

                    this.ProgCtrl.UserName = string.Empty;
                    this.ProgCtrl.Password = string.Empty;

                    this.ProgCtrl.ResetControl();
                    this.ProgCtrl.DisplayHideLanguageControl();
                }
        }

        /// <summary>
        /// Logic for the person copy control show or hide
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void lnkAssignProcess_Click(object sender, EventArgs e)
        {
            this.chkAllRegister.Checked = false;
            // A person with an open process cannot be copied. Any pending copy id is discarded.
            if (this.OpenedProcesses > 0)
            {
                this.pnlAssignProcess.Visible = false;
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('No puedes copiar a la persona actual ya que se encuentra en un Proceso Abierto.');");
                this.hdnPersonProcessCopy.Value = string.Empty;
                this.PersonProcessIDCopy = 0;
            }
            else
            {
                // Each click flips the assign panel. The instructions panel, copy button image,
                // all-register box and retake button all follow that flip.
                this.pnlAssignProcess.Visible = this.pnlAssignProcess.Visible ? false : true;
                this.pnlCopyInstrucction.Visible = this.pnlAssignProcess.Visible ? false : true;
                this.lnkAssignProcess.ImageUrl = this.pnlAssignProcess.Visible ? "~/Resources/Images/boton-copy-disabled.jpg" : "~/Resources/Images/boton-copy.jpg";
                this.chkAllRegister.Visible = this.chkAllRegister.Visible ? false : true;
                this.BtnRetomar.Visible = this.BtnRetomar.Visible ? false : true;
                this.udpRetomar.Update();

                if (this.ShowPsychometric)
                {
                    this.ProgCtrl.OrganizationalLevelID = null;
                    this.ProgCtrl.CurrentCompany = this.CurrentCompany;
                    // The current process id moves to PersonProcessIDCopy and PersonProcessID
                    // becomes 0. A later save then creates a new process. This move happens only
                    // when psychometrics are shown.
                    this.PersonProcessIDCopy = this.PersonProcessID;
                    this.PersonProcessID = 0;
                    this.ProgCtrl.LoadTest(false);
                }
            }
        }

        /// <summary>
        /// Logic when the user click ok button message and the user is for consultory
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void btnOk_Click(object sender, EventArgs e)
        {
            this.modal_Mensaje_add_person.Hide();
            // Uses the ids stored in session by the last successful save. If they are absent, the
            // query values are empty.
            Response.Redirect("~/ProcessTracking/CandidatesManagement/Candidate_Personal_Information.aspx?PersonID=" + Session["sPersonID"] + "&PersonProcessID=" + Session["sPersonProcessID"]);
        }

        /// <summary>
        /// gridview event when the user change page index
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void GrdSearchResults_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The page index is set before searching again so that the rebind shows the requested
            // page. If that page holds a single row, SearchPersonByName loads that person directly
            // instead of showing the popup.
            this.GrdSearchResults.PageIndex = e.NewPageIndex;
            this.SearchPersonByName();
        }

        /// <summary>
        /// when the user check or uncheck the control before the enter of the process enable
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void chkAllRegister_CheckedChanged(object sender, EventArgs e)
        {
            // No process type is selected yet, so there is nothing to reload.
            if (this.rblProcessOptions.SelectedIndex == -1)
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('Seleccione un tipo de proceso');");
            else
            {
                if (this.SearchProcesses != null)
                {
                    this.SearchProcesses();

                    if (this.rblProcessOptions.Items[0].Selected)
                        this.lblProcessResource.Text = "Puestos";
                    else
                        this.lblProcessResource.Text = "Reclutadores";
                    this.ddlProcessResource.Items.Clear();
                }
            }
        }


        /// <summary>
        /// Used when the search segmentList control change
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The Event Arguments</param>
        protected void ddlSegmentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SearchProcessResources();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the ProcessID.
        /// </summary>
        /// <value>The ProcessID</value>
        public int ProcessID
        {
            // ProcessID throws FormatException when ddlProcessList has no numeric selected value,
            // for example right after its items were cleared.
            get { return int.Parse(this.ddlProcessList.SelectedValue); }
        }

        /// <summary>
        /// Gets or sets the ProcessResourceID.
        /// </summary>
        /// <value>The ProcessResourceID</value>
        public int? ProcessResourceID
        {
            get
            {
                // Index 0 of the resource list is the default entry and maps to null. Any other
                // index must carry a numeric value.
                if (this.ddlProcessResource.SelectedIndex == 0)
                    return new int?();
                else
                    return int.Parse(this.ddlProcessResource.SelectedValue);
            }
            set
            {
                // A null value becomes "" through Nullable.ToString, which asks the list for an
                // item with an empty value.
                this.ddlProcessResource.SelectedValue = value.ToString();
            }
        }
        /// <summary>
        /// Gets or sets the Language ID.
        /// </summary>
        /// <value>Language ID</value>
        public int LanguageID
        {
            get
            {
                // Only the session value is read here. When it is absent the language defaults to
                // 1. The setter stores into intLanguageID, which this getter never consults.
                object objLanguageID = this.GetSessionValue("Session.LanguageID");

                return (objLanguageID == null) ? 1 : (int)objLanguageID;
            }
            set
            {
                this.intLanguageID = value;
            }
        }

        /// <summary>
        /// Gets or sets the person's process ID to consult.
        /// </summary>
        /// <value>The Person's process ID</value>
        public int? PersonForProcessList
        {
            get
            {
                // A checked "all registers" box returns null, so processes are not filtered by
                // user. Otherwise the current identity's Id_Persona restricts the list.
                return (this.chkAllRegister.Checked) ? new int?() : this.CurrentUser.Id_Persona;
            }
        }

        /// <summary>
        /// Gets or sets the number of opened processes.
        /// </summary>
        /// <value>The number of the opened processes.</value>
        public int OpenedProcesses
        {
            // An empty hidden field counts as zero open processes.
            get { return (this.hdnOpenedProcesses.Value.Equals(string.Empty)) ? 0 : int.Parse(this.hdnOpenedProcesses.Value); }
            set { this.hdnOpenedProcesses.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <value>The current user.</value>
        public IDorbetraIdentity CurrentUser
        {
            get { return ((BasePage)this.Page).CurrentIdentity; }
            set { }
        }

        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <value>The current user.</value>
        public ICompanyConfiguration CurrentCompany
        {
            get { return ((BasePage)this.Page).CurrentCompanyConfiguration; }
            set { }
        }

        /// <summary>
        /// Gets or sets a value indicating if the page is postback.
        /// </summary>
        /// <value>True if the page is PostBack, false if not.</value>
        public bool IsPagePostBack
        {
            get { return this.blnIsPostBack; }
            set { this.blnIsPostBack = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating if the process is closed.
        /// </summary>
        /// <value>True if the page is PostBack, false if not.</value>
        public bool IsClosedProcess
        {
            set { this.ProgCtrl.IsOpenProcess = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating if is consultancy.
        /// </summary>
        /// <value>True if is Consultancy, false if not.</value>
        public bool ForConsultancy
        {
            get
            {
                // An empty hidden field means not consultancy. Any other value must parse as a
                // bool.
                return (this.hdnForConsultancyEvents.Value.Equals(string.Empty)) ? false : bool.Parse(this.hdnForConsultancyEvents.Value);
            }
            set
            {
                this.hdnForConsultancyEvents.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the person ID.
        /// </summary>
        /// <value>The person ID.</value>
        public int PersonID
        {
            get { return (this.HdnPersonId.Value == "") ? 0 : int.Parse(this.HdnPersonId.Value); }
            set { this.HdnPersonId.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the personal identifier.
        /// </summary>
        /// <value>The personal identifier.</value>
        public string PersonalIdentifier
        {
            // Values leave this control HTML-encoded and come in decoded. For example, "A&B" is
            // returned as "A&amp;B", and setting "A&amp;B" shows "A&B". The same pairing applies
            // to the other encoded properties below.
            get { return Server.HtmlEncode(this.txtPersonalIdentifier.Text.Trim()); }
            set { this.txtPersonalIdentifier.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>The fist name.</value>
        public string FirstName
        {
            get { return this.txtFirstName.Text.Trim(); }
            set { this.txtFirstName.Text = value; }
        }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        /// <value>The middle name.</value>
        public string MiddleName
        {
            get { return this.txtMiddleName.Text.Trim(); }
            set
            {
                if (!value.Equals(string.Empty))
                    this.txtMiddleName.Text = value;
                else
                    this.txtMiddleName.Text = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the first last name.
        /// </summary>
        /// <value>The first last name.</value>
        public string FirstLastName
        {
            get { return this.txtFirstLastName.Text.Trim(); }
            set { this.txtFirstLastName.Text = value; }
        }

        /// <summary>
        /// Gets or sets the second last name.
        /// </summary>
        /// <value>The second last name.</value>
        public string SecondLastName
        {
            get { return Server.HtmlEncode(this.txtSecondLastName.Text.Trim()); }
            set
            {
                if (!value.Equals(string.Empty))
                    this.txtSecondLastName.Text = Server.HtmlDecode(value);
                else
                    this.txtSecondLastName.Text = Server.HtmlDecode(string.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the BirthdayDate.
        /// </summary>
        /// <value>The BirthdayDate</value>
        public DateTime? BirthdayDate
        {
            get
            {
                if (this.txtBirthdayDate.Text == string.Empty)
                    return new DateTime?();
                else
                    return DateTime.ParseExact(this.txtBirthdayDate.Text, "dd/MM/yyyy", null);
            }
            set
            {
                if (value != null)
                    this.txtBirthdayDate.Text = ((DateTime)value).ToString("dd/MM/yyyy");
                else
                    this.txtBirthdayDate.Text = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the birth place.
        /// </summary>
        /// <value>The birth place.</value>
        public int? BirthPlaceID
        {
            get
            {
                if (this.ctrlBirthLocation.CurrentCityID > 0)
                    return this.ctrlBirthLocation.CurrentCityID;
                else
                    return new int?();
            }
        }

        /// <summary>
        /// Gets or sets the marital status ID.
        /// </summary>
        /// <value>The marital status ID.</value>
        public int? MaritalStatusID
        {
            get
            {
                // Index 0 is the placeholder entry and maps to null. The other nullable list
                // properties below follow the same rule.
                if (this.MaritalStatusddl.SelectedIndex > 0)
                    return int.Parse(this.MaritalStatusddl.SelectedValue);
                else
                    return new int?();
            }
            set
            {
                if (value.HasValue)
                    this.MaritalStatusddl.SelectedValue = value.Value.ToString();
                else
                    this.MaritalStatusddl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets or sets the sex.of a person
        /// </summary>
        /// <value>The sex.</value>
        public string Gender
        {
            get
            {
                // Returns "" when no item is selected.
                return this.GenderRbl.SelectedValue;
            }
            set
            {
                // A non-empty value must match an item's value, or ListControl throws. An empty
                // value deselects the first two items, so the list needs at least two.
                if (value != string.Empty)
                    this.GenderRbl.SelectedValue = value;
                else
                {
                    this.GenderRbl.Items[0].Selected = false;
                    this.GenderRbl.Items[1].Selected = false;
                }
            }
        }
        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The Email.</value>
        public string Email
        {
            get { return Server.HtmlEncode(this.txtEmail.Text.Trim()); }
            set
            {
                if (!value.Equals(string.Empty))
                    this.txtEmail.Text = Server.HtmlDecode(value);
                else
                    this.txtEmail.Text = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the curent address.
        /// </summary>
        /// <value>The curent address.</value>
        public string CurrentAddress
        {
            get { return this.txtStreet.Text.Trim(); }
            set
            {
                if (!value.Equals(string.Empty))
                {
                    // Only the part before the first '|' is shown. For example, "Calle 5|X"
                    // displays "Calle 5". The getter then returns just that street text.
                    string[] addressParts = value.Split(new char[] { '|' });
                    this.txtStreet.Text = addressParts[0];
                }
                else
                {
                    this.txtStreet.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current location.
        /// </summary>
        /// <value>The current location.</value>
        public int? CurrentLocationID
        {
            get
            {
                // Always null.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the schooling grade ID.
        /// </summary>
        /// <value>The schooling grade ID.</value>
        public int? SchoolingID
        {
            get
            {
                if (this.SchoolingLevelsddl.SelectedIndex > 0)
                    return int.Parse(this.SchoolingLevelsddl.SelectedValue);
                else
                    return new int?();
            }
            set
            {
                if (value.HasValue)
                    this.SchoolingLevelsddl.SelectedValue = value.Value.ToString();
                else
                    this.SchoolingLevelsddl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets or sets the school name ID.
        /// </summary>
        /// <value>The school name ID.</value>
        public int? UniversityID
        {
            get
            {
                if (this.ddlUniversity.SelectedIndex > 0)
                    return int.Parse(this.ddlUniversity.SelectedValue);
                else
                    return new int?();
            }
            set
            {
                if (value.HasValue)
                    this.ddlUniversity.SelectedValue = value.Value.ToString();
                else
                    this.ddlUniversity.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets or sets the school name.
        /// </summary>
        /// <value>The school name.</value>
        public string SchoolName
        {
            get
            {
                return Server.HtmlEncode(this.SchoolNametxt.Text.Trim());
            }
            set
            {
                if (!value.Equals(string.Empty))
                    this.SchoolNametxt.Text = Server.HtmlDecode(value);
                else
                    this.SchoolNametxt.Text = string.Empty;
            }
        }


        /// <summary>
        /// Gets or sets the professional career ID.
        /// </summary>
        /// <value>The professional career ID.</value>
        public int? ProfessionalCareerID
        {
            get
            {
                if (this.ProfessionalCareerddl.SelectedIndex > 0)
                    return int.Parse(this.ProfessionalCareerddl.SelectedValue);
                else
                    return new int?();
            }
            set
            {
                if (value.HasValue)
                    this.ProfessionalCareerddl.SelectedValue = value.Value.ToString();
                else
                    this.ProfessionalCareerddl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets or sets the name of the career.
        /// </summary>
        /// <value> The name of the career.</value>
        public string CareerName
        {
            get
            {
                if (!this.txtOtherCareer.Text.Equals(string.Empty))
                    return this.txtOtherCareer.Text;
                else
                    return string.Empty;
            }
            set
            {
                this.txtOtherCareer.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the school location.
        /// </summary>
        /// <value>The school locationt.</value>
        public int? SchoolLocationID
        {
            get
            {
                if (this.ctrlSchoolLocation.CurrentCityID > 0)
                    return this.ctrlSchoolLocation.CurrentCityID;
                else
                    return new int?();
            }
        }

        /// <summary>
        /// Gets or sets the registration date.
        /// </summary>
        /// <value>The registration date.</value>
        public DateTime? RegistrationDate
        {
            get
            {
                // Always the current server time. Assigned values are ignored.
                return DateTime.Now;
            }
            set { }
        }

        /// <summary>
        /// Gets or sets the PersonProcessID.
        /// </summary>
        /// <value>
        /// The PersonProcessID.
        /// </value>
        public int PersonProcessID
        {
            get { return (this.HdnPersonProcessID.Value != "") ? int.Parse(this.HdnPersonProcessID.Value) : 0; }
            set { this.HdnPersonProcessID.Value = value.ToString(); }
        }
        /// <summary>
        /// Gets or sets the person's information source.
        /// </summary>
        /// <value>The person's information source.</value>
        public DataTable PersonalInformationSource
        {
            get { return this.objPersonalInformationSource; }
            set { this.objPersonalInformationSource = value; }
        }

        /// <summary>
        /// Gets or sets the nationalities' information source.
        /// </summary>
        /// <value>The nationalities' information source.</value>
        public DataTable NationalitiesSource
        {
            get { return this.objNationalitiesSource; }
            set { this.objNationalitiesSource = value; }
        }

        /// <summary>
        /// Gets the boolean value indicating if the person birthday was changed.
        /// </summary>
        /// <value>The boolean value indicating if the person birthday was changed.</value>
        public bool ChangeBirthDay
        {
            // hdfBirthday holds the loaded birth date in the same dd/MM/yyyy text as the textbox,
            // so an unchanged date compares equal. With no person loaded, the hidden field is
            // empty, and any typed date counts as a change.
            get { return (this.hdfBirthday.Value.Equals(this.txtBirthdayDate.Text)) ? false : true; }
        }

        /// <summary>
        /// Gets the boolean value indicating if the person gender was changed.
        /// </summary>
        /// <value>The boolean value indicating if the person gender was changed.</value>
        public bool ChangeGender
        {
            // Same comparison as ChangeBirthDay, but against the gender value captured when the
            // person was loaded.
            get { return (this.GenderHdn.Value.Equals(this.GenderRbl.SelectedValue)) ? false : true; }
        }

        /// <summary>
        /// Gets or sets the action type in the control.
        /// </summary>
        /// <value>The 1 represents a find person action and 0 represents a create person action.</value>
        public int ActionType
        {
            // int.Parse has no fallback, so HdnActionType must always hold a number. The setters
            // write 0 for a new person and 1 for a person found by search.
            get { return int.Parse(this.HdnActionType.Value); }
            set { this.HdnActionType.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is candidate.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is candidate; otherwise, <c>false</c>.
        /// </value>
        public bool IsCandidate
        {
            get
            {
                // Always true.
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the job position ID.
        /// </summary>
        /// <value>The job position ID.</value>
        public int? JobPositionID
        {
            get { return (this.hdnJobPositionID.Value.Equals(string.Empty)) ? 0 : int.Parse(this.hdnJobPositionID.Value); }
            // A null written here is stored as "" and reads back as 0, not null. OrgLevel, by
            // contrast, reads back as null.
            set { this.hdnJobPositionID.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the org level.
        /// </summary>
        /// <value>The org level.</value>
        public int? OrgLevel
        {
            // An empty hidden field means no organizational level. The value round-trips through
            // text, so null written by the setter reads back as null.
            get { return (this.HdnOrgLevel.Value.Equals(string.Empty)) ? new int?() : int.Parse(this.HdnOrgLevel.Value); }
            set { this.HdnOrgLevel.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is event.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is event; otherwise, <c>false</c>.
        /// </value>
        public bool IsEvent
        {
            // IsEvent reads the radio list, not the field or hidden value written by the setter.
            // The list must keep an item with the exact text "Eventos", because FindByText returns
            // null when no item matches.
            get { return this.rblProcessOptions.Items.FindByText("Eventos").Selected; }
            // The setter only records the flag. Page_Load reads blnIsEvent, and SetRblProcess
            // compares hdnIsEvent with "True", which is what bool.ToString produces.
            set
            {
                this.blnIsEvent = value;
                this.hdnIsEvent.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is from dashboard.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is from dashboard; otherwise, <c>false</c>.
        /// </value>
        public bool FromDashboard
        {
            get { return this.blnFromDashboard; }
            set
            {
                this.blnFromDashboard = value;
                this.hdnFromDashboard.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the name to search.
        /// </summary>
        /// <value>The name to search.</value>
        public string NameToSearch
        {
            get { return this.hdnPersonNameToSearch.Value; }
            set { this.hdnPersonNameToSearch.Value = value; }
        }


        /// <summary>
        /// Gets the current person process.
        /// </summary>
        /// <value>The person process.</value>
        public int[] PeopleProcesses
        {
            // A single-element array holding the current PersonProcessID, or 0 when none is
            // loaded.
            get { return new int[] { this.PersonProcessID }; }
        }


        /// <summary>
        /// Gets or sets the photography.
        /// </summary>
        /// <value>The photography.</value>
        public byte[] Photography
        {
            get
            {
                // Uses the same prefix-plus-session-id pattern as GetSessionKey, so the photo
                // entry is keyed "CANDIDATE_PHOTO_" followed by the session id. A missing entry
                // yields null.
                return (byte[])Session[CANDIDATE_PHOTO + Session.SessionID];
            }
            set
            {
                Session[CANDIDATE_PHOTO + Session.SessionID] = value;
            }
        }

        /// <summary>
        /// Gets or sets the value to valid is is an existing person
        /// </summary>
        /// <value>The value to valid that is an existing user.</value>
        public bool IsExistingPerson
        {
            get { return this.blnIsExistingPerson; }
            set { this.blnIsExistingPerson = value; }
        }

        /// <summary>
        /// Gets or sets the value that indicates if the cleaver operario test will be taken into account
        /// </summary>
        /// <value>The value that indicates if the cleaver operario will be take node.</value>
        public bool UseCleaverOperario
        {
            get { return (this.HdnUseCleaverOP.Value.Equals(string.Empty)) ? false : bool.Parse(this.HdnUseCleaverOP.Value); }
            set { this.HdnUseCleaverOP.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the facebook account.
        /// </summary>
        /// <value>The facebook account.</value>
        public string FacebookAccount
        {
            // This getter and the phone, mobile and referral getters below do not trim, unlike the
            // name and email getters.
            get { return Server.HtmlEncode(this.txtFaceBook.Text); }
            set { this.txtFaceBook.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Gets or sets the twitter account.
        /// </summary>
        /// <value>The twitter account.</value>
        public string TwitterAccount
        {
            get { return Server.HtmlEncode(this.txtTwitter.Text); }
            set { this.txtTwitter.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        /// <value>The phone number.</value>
        public string PhoneNumber
        {
            get { return Server.HtmlEncode(this.txtPhone.Text); }
            set { this.txtPhone.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Gets or sets the Referenciado por
        /// </summary>
        /// <value>The phone number.</value>
        public string ReferredBy
        {
            get { return Server.HtmlEncode(this.txtReferredBy.Text); }
            set { this.txtReferredBy.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Gets or sets the mobile phone number.
        /// </summary>
        /// <value>The mobile phone number.</value>
        public string MobilePhoneNumber
        {
            get { return Server.HtmlEncode(this.txtMobilePhone.Text); }
            set { this.txtMobilePhone.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Gets the vacancy ID to send to the control.
        /// </summary>
        /// <value>The vacancy ID.</value>
        public int? VacancyID
        {
            get
            {
                return this.intVacancyID;
            }
            set
            {
                this.intVacancyID = value;
            }
        }

        /// <summary>
        /// Gets or sets the PersonProcessIDCopy.
        /// </summary>
        /// <value>
        /// The PersonProcessIDCopy.
        /// </value>
        public int PersonProcessIDCopy
        {
            get { return (this.hdnPersonProcessCopy.Value != "") ? int.Parse(this.hdnPersonProcessCopy.Value) : 0; }
            set { this.hdnPersonProcessCopy.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the SegmentID.
        /// </summary>
        /// <value>
        /// The SegmentID.
        /// </value>
        public int? SegmentID
        {
            get
            {
                if (this.ddlSegmentList.SelectedIndex == 0)
                    return new int?();
                else
                    return int.Parse(this.ddlSegmentList.SelectedValue);
            }
            set
            {
                this.ddlSegmentList.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Sets an get the boolean value that indicates if it´s bilingue
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is bingual; otherwise, <c>false</c>.
        /// </value>
        public bool IsOrgLevelBiligual
        {
            // bool.Parse throws on an empty field. OrgLevelGet handlers are expected to set this
            // before ProgCtrl.OrgLevBilingual reads it.
            get { return bool.Parse(this.hdnOrgLevBilingual.Value); }
            set { this.hdnOrgLevBilingual.Value = value.ToString(); }
        }
        #endregion

        #region UI Methods
        /// <summary>
        /// Binds the civil status data into the marital status DDL.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void MaritalStatusBind(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.MaritalStatusddl, data);
        }

        /// <summary>
        /// Binds the schooling levels data into the schooling levels DDL.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void SchoolingLevelsBind(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.SchoolingLevelsddl, data);
        }

        /// <summary>
        /// Binds the professional careers data into the professional career DDL.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void ProfessionalCareersBind(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.ProfessionalCareerddl, data, SelectionOptions.Otra);
        }

        /// <summary>
        /// Gets the person's information binding it into all the corresponding controls.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void GetPersonalInformationBind(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                this.PersonID = int.Parse(data.Rows[0]["id_persona"].ToString());
                this.PersonalIdentifier = data.Rows[0]["identificador_personal"].ToString();
                this.txtFirstName.Text = Server.HtmlDecode(data.Rows[0]["primer_nombre"].ToString());
                this.txtMiddleName.Text = Server.HtmlDecode(data.Rows[0]["segundo_nombre"].ToString());
                this.txtFirstLastName.Text = Server.HtmlDecode(data.Rows[0]["apellido_paterno"].ToString());
                this.txtSecondLastName.Text = Server.HtmlDecode(data.Rows[0]["apellido_materno"].ToString());
                // These direct casts require the columns to hold non-null integers. A DBNull value
                // throws InvalidCastException.
                this.OpenedProcesses = (int)data.Rows[0]["procesos_abiertos"];
                this.FacebookAccount = data.Rows[0]["facebook"].ToString();
                this.TwitterAccount = data.Rows[0]["twitter"].ToString();
                this.ProgCtrl.CurrentPersonStatusID = (int)data.Rows[0]["id_estatus_persona"];
                this.InterviewControl.CurrentPersonStatusID = (int)data.Rows[0]["id_estatus_persona"];
                this.PhoneNumber = data.Rows[0]["telefono_particular"].ToString();
                this.MobilePhoneNumber = data.Rows[0]["telefono_movil"].ToString();

                if (!(data.Rows[0]["fecha_nacimiento"] == DBNull.Value))
                {
                    // Both the textbox and hdfBirthday receive the same dd/MM/yyyy text, which is
                    // what ChangeBirthDay compares.
                    this.txtBirthdayDate.Text = DateTime.Parse(data.Rows[0]["fecha_nacimiento"].ToString()).ToString("dd/MM/yyyy");
                    this.hdfBirthday.Value = DateTime.Parse(data.Rows[0]["fecha_nacimiento"].ToString()).ToString("dd/MM/yyyy");
                }

                this.lblLastUpdate.Text = DateTime.Parse(data.Rows[0]["fecha_registro"].ToString()).ToString("dd/MM/yyyy");

                // The stored gender must match one of GenderRbl's values. GenderHdn keeps the
                // loaded value for ChangeGender.
                this.GenderRbl.SelectedValue = data.Rows[0]["sexo"].ToString();
                this.GenderHdn.Value = data.Rows[0]["sexo"].ToString();

                this.Email = data.Rows[0]["correo_electronico"].ToString();

                if (!(data.Rows[0]["id_estado_civil"] == DBNull.Value))
                    this.MaritalStatusddl.SelectedValue = data.Rows[0]["id_estado_civil"].ToString();
                else
                    this.MaritalStatusddl.SelectedIndex = 0;

                this.ctrlBirthLocation.CurrentLocationPath = data.Rows[0]["ciudad_nacimiento"].ToString();
                this.ctrlBirthLocation.LocationPathIDs = data.Rows[0]["ids_ciudad_nacimiento"].ToString();
                this.ctrlBirthLocation.SetCityForShow();

                this.ctrlSchoolLocation.CurrentLocationPath = data.Rows[0]["ciudad_institucion"].ToString();
                this.ctrlSchoolLocation.LocationPathIDs = data.Rows[0]["ids_ciudad_institucion"].ToString();
                this.ctrlSchoolLocation.SetCityForShow();

                if (!(data.Rows[0]["domicilio_actual"] == DBNull.Value))
                {
                    // Only the street segment before the first '|' is kept, matching the
                    // CurrentAddress setter.
                    string[] strCurrentAddress = data.Rows[0]["domicilio_actual"].ToString().Split(new char[] { '|' });
                    this.txtStreet.Text = strCurrentAddress[0];
                }

                if (!(data.Rows[0]["id_escolaridad"] == DBNull.Value))
                    this.SchoolingLevelsddl.SelectedValue = data.Rows[0]["id_escolaridad"].ToString();
                else
                    this.SchoolingLevelsddl.SelectedIndex = 0;

                if (!(data.Rows[0]["id_titulo_profesional"] == DBNull.Value))
                    this.ProfessionalCareerddl.SelectedValue = data.Rows[0]["id_titulo_profesional"].ToString();
                else
                    this.ProfessionalCareerddl.SelectedIndex = 0;

                this.SchoolName = data.Rows[0]["institucion_educativa"].ToString();
            }
        }

        /// <summary>
        /// Gets the persons search.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void GetSearchResultsBind(DataTable data)
        {
            this.GrdSearchResults.DataSource = data;
            this.GrdSearchResults.DataBind();
            this.udpSearchResults.Update();
        }

        /// <summary>
        /// Binds the data to the process list control.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void BindProcesses(Dictionary<string, string> data)
        {
            this.CurrentPage.SetDictionaryInList(this.ddlProcessList, data, SelectionOptions.Seleccione);
            // The title follows the currently selected process type.
            this.lblProcessTitle.Text = this.IsEvent ? "Eventos" : "Vacantes";
        }

        /// <summary>
        /// Binds the data to the process resource control.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void BindProcessResources(Dictionary<string, string> data)
        {
            Dictionary<string, string> dctDefaultSource = new Dictionary<string, string>();
            // When the interview control holds vacancy 0, the resource list is bound from an empty
            // dictionary, so only the default option is left. ddlProcessList_SelectedIndexChanged
            // therefore sets InterviewControl.VacantID before it raises SearchProcessResources.
            if (this.InterviewControl.VacantID == 0 && this.InterviewControl.VacantID != null)
                data = dctDefaultSource;

            if (this.IsEvent)
                this.CurrentPage.SetDictionaryInList(this.ddlProcessResource, data, SelectionOptions.Ninguno);
            else
                this.CurrentPage.SetDictionaryInList(this.ddlProcessResource, data, SelectionOptions.Seleccione);

            this.lblProcessResource.Text = this.IsEvent ? "Puestos" : "Reclutadores";
        }

        /// <summary>
        /// Set the clientclick property of the modalpopextender
        /// </summary>
        /// <param name="bFromDashboard">The boolean value indicating if the info panel was loaded from tracking dashboard or not</param>
        public void SetAtribute(bool bFromDashboard)
        {
            // From the dashboard, interviews are refreshed before the panel hides.
            if (bFromDashboard)
                this.BtnCloseInfoPanel.Attributes.Add("onClick", "RefreshInterviews(); return HideControl();");
            else
                this.BtnCloseInfoPanel.Attributes.Add("onClick", "return HideControl();");
        }

        /// <summary>
        /// Set the rblProcess for the existing person by the option selected on dashboard
        /// </summary>
        public void SetRblProcess()
        {
            if (this.hdnIsEvent.Value == "True")
            {
                // VacancyID is used as the event to preselect. This happens only when nothing is
                // selected yet or "Eventos" is already selected.
                if (this.VacancyID != null && this.VacancyID > 0)
                {
                    if (this.rblProcessOptions.SelectedItem == null)
                        this.LoadPersonalInformationFromEvents((int)this.VacancyID);
                    else if (this.rblProcessOptions.SelectedItem.Text == "" || this.rblProcessOptions.SelectedItem.Text == "Eventos")
                        this.LoadPersonalInformationFromEvents((int)this.VacancyID);
                }
                else
                {
                    this.rblProcessOptions.ClearSelection();
                    this.udpProcessList.Update();
                }
            }
        }
        /// <summary>
        /// Binds the schooling name data into the school name DDL.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void UniversityBind(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(this.ddlUniversity, data, SelectionOptions.Otra);
        }

        /// <summary>
        /// Binds the segments data to the segments list control.
        /// </summary>
        /// <param name="data">The data to display</param>
        public void BindSegmentsList(Dictionary<string, string> data)
        {
            this.CurrentPage.SetDictionaryInList(this.ddlSegmentList, data, SelectionOptions.Todos);
        }

        #endregion

        #region Events
        /// <summary>
        /// Occurs when [SavePersonalInformation].
        /// </summary>
        public event CandidateSaveHandler SavePersonalInformation;

        /// <summary>
        /// Occurs when [SaveProcess].
        /// </summary>
        public event PersonProcessSaveHandler SaveProcess;

        /// <summary>
        /// Occurs when the organizational level is requested.
        /// </summary>
        public event OrganizationalLevelSearchHandler OrgLevelGet;

        /// <summary>
        /// Occurs when [PersonalInformationGet].
        /// </summary>
        public event PersonalInformationGet PersonalInformationGet;

        /// <summary>
        /// Occurs when the Search for processes is requested.
        /// </summary> 
        public event SearchHandler SearchProcesses;

        /// <summary>
        /// Occurs when the Search for process resources is requested.
        /// </summary> 
        public event SearchHandler SearchProcessResources;

        /// <summary>
        /// Occurs when the Search for vacancy information is requested.
        /// </summary> 
        public event SearchHandler SearchVacancyInformation;

        /// <summary>
        /// Occurs when is to Verify if personal information candidate exists.
        /// </summary> 
        public event SearchHandler VerifyExistingPerson;

        /// <summary>
        /// Occurs when the search for persons by name is requested.
        /// </summary> 
        public event SearchHandler SearchPerson;


        /// <summary>
        /// Occurs when the search for segments is requested.
        /// </summary> 
        public event SearchHandler SearchSegments;
        #endregion
    }
}

/*
 * Captures and edits a person's record: identity, contact, schooling, work history, languages,
 * nationalities, photo and curriculum. The user control passes itself as the view to
 * PersonalInformationControlPresenter, which Page_Load builds and initializes on every request.
 * After that, data comes and goes only through the public properties, the Bind methods and the
 * events the control raises. The working lists of languages and nationalities, the photo bytes and
 * the curriculum file are kept in Session under keys suffixed with the session ID, so they survive
 * the partial postbacks used to edit the grids. On save, both lists are flattened into delimited
 * strings before SavePersonalInformation is raised.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Presenter.EnterpriseDesign.Catalogs;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Application.Resources.UIControls {

    public partial class Personal_Information : UserControl, IPersonalInformationControlView {

        /// <summary>
        /// Session key prefixes. Each is joined with Session.SessionID at the point of use, so two
        /// sessions never share an entry. CANDIDATE_LANGUAGES has no trailing underscore, so its
        /// full key differs in form from the others; any code that builds these keys must match the
        /// exact strings.
        /// </summary>
        private const string CANDIDATE_NATIONALITIES = "CANDIDATE_NATIONALITIES_";
        private const string CANDIDATE_LANGUAGES = "CANDIDATE_LANGUAGES";
        private const string DELETE_NATIONALITY = "DELETE_NATIONALITY";
        private const string DELETE_LANGUAGE = "DELETE_LANGUAGE";
        private const string CANDIDATE_SELECTED = "CANDIDATE_SELECTED";
        private const string CANDIDATE_PHOTO = "CANDIDATE_PHOTO_";
        private const string CURRICULUM_FILE = "CURRICULUM_FILE_";
        private const string CURRICULUM_FILENAME = "CURRICULUM_FILENAME_";

        /// <summary>
        /// Created anew in every Page_Load, so it exists only for the current request. Event
        /// handlers that run after Load, such as btnSaveCandidate_Click, rely on it having been
        /// assigned already.
        /// </summary>
        private PersonalInformationControlPresenter objPresenter;
        private IDorbetraIdentity objCurrentUser;
        private ICompanyConfiguration objCurrentCompany;
        private bool blnIsPostBack;
        private int intLanguageID;
        private string strLanguages;
        private string strNationalities;
        /// <summary>
        /// Filled from outside: GetPersonalInformationBind raises SearchCandidateLanguages and then
        /// reads this table through LanguagesSource, so handlers of that event must assign it.
        /// </summary>
        private DataTable objLanguagesSource;
        private DataTable objNationalitiesSource;
        private DataTable objPersonalInformationSource;
        /// <summary>
        /// Chooses between the employee layout and the candidate layout in
        /// VerifyShowEmployeeControls and GetPersonalInformationBind. It must be set before
        /// Page_Load runs.
        /// </summary>
        private bool blnUseForEmployees = false;
        private bool blnUseForInteractive = false;

        /// <summary>
        /// These events are raised with no payload, or with a language id for SearchDomainLevel.
        /// Each one is raised only if a handler is attached, and handlers exchange data with the
        /// control through its view properties.
        /// </summary>
        public event LanguageDomainLevelsSearchHandler SearchDomainLevel;
        public event CandidateSaveHandler SavePersonalInformation;
        public event CandidateLanguagesSearchHandler SearchCandidateLanguages;
        public event CandidateNationalitiesSearchHandler SearchCandidateNationalities;
        public event SearchHandler SearchPersonalInformation;

        /// <summary>
        /// Status codes with explicit numeric values from 1 to 4, so the number behind each name is
        /// fixed.
        /// </summary>
        private enum CandidatesStatus : int {
            Registered = 1,
            Screening = 2,
            Hired = 3,
            Discarded = 4,
        }

        /// <summary>
        /// The nationality list being edited, with columns id_nacionalidad and texto. It lives in
        /// Session so that add and delete operations carry over between postbacks. The getter
        /// returns null until CreateNationalitiesDataSource or GetPersonalInformationBind stores a
        /// table.
        /// </summary>
        private DataTable CandidateNationalities {
            get { return (DataTable)Session[CANDIDATE_NATIONALITIES + Session.SessionID]; }
            set { Session[CANDIDATE_NATIONALITIES + Session.SessionID] = value; }
        }

        /// <summary>
        /// The language list being edited, in the seven-column layout built by
        /// CreateLanguagesDataSource. Add, delete and save all index into its rows by position (0
        /// through 6), so the column order is part of the contract.
        /// </summary>
        private DataTable CandidateLanguages {
            get { return (DataTable)Session[CANDIDATE_LANGUAGES + Session.SessionID]; }
            set { Session[CANDIDATE_LANGUAGES + Session.SessionID] = value; }
        }

        private bool UseForInteractive {
            get { return blnUseForInteractive; }
            set { blnUseForInteractive = value; }
        }

        /// <summary>
        /// Runs on every request, postbacks included. It shows the company name and attaches the
        /// client-side script handlers: date checks and age calculation on the birthday box, length
        /// checks on free-text boxes, and change handlers on the university and career lists.
        /// CurrentCompany must be set before Load, or the first line throws.
        /// </summary>
        private void ConfigurePage() {
            lblCompanyName.Text = CurrentCompany.CompanyName;
            txtBirthdayDate.Attributes.Add("onchange", "CalculatingAge();");
            txtBirthdayDate.Attributes.Add("onblur", "VerifyBirthDayDate();");
            txtBirthdayDate.Attributes.Add("onfocus", "SetFocusInBirthdayDate()");
            txtStreet.Attributes.Add("onkeypress", "return VerifyStreetLength(event);");
            txtSchoolName.Attributes.Add("onkeypress", "return VerifySchoolNameLength(event);");
            txtLastCompanyName.Attributes.Add("onkeypress", "return VerifyLastCompanyLength(event);");
            txtLastJobPosition.Attributes.Add("onkeypress", "return VerifyLastJobPositionLength(event);");
            ddlUniversity.Attributes.Add("onChange", "return OnSelectIndexChangedUniversity();");
            ProfessionalCareerddl.Attributes.Add("onChange", "return OnSelectIndexChangedCareer();");
        }

        /// <summary>
        /// Replaces the session nationality list with an empty two-column table. Callers do this
        /// only when the grid shows no rows, so an old or missing entry is reset before the first
        /// add.
        /// </summary>
        private void CreateNationalitiesDataSource() {
            DataTable table = new DataTable();
            table.Columns.Add("id_nacionalidad");
            table.Columns.Add("texto");
            CandidateNationalities = table.Copy();
        }

        /// <summary>
        /// Replaces the session language list with an empty table. Column order: 0 language id, 1
        /// name, 2 level id, 3 level text, 4 score or percentage, 5 native flag, 6 percentage flag.
        /// No column types are given, so every column is a string column, and a stored true becomes
        /// the string "True".
        /// </summary>
        private void CreateLanguagesDataSource() {
            DataTable table = new DataTable();
            table.Columns.Add("id_idioma");
            table.Columns.Add("nombre");
            table.Columns.Add("id_nivel");
            table.Columns.Add("nivel");
            table.Columns.Add("puntaje");
            table.Columns.Add("nativo");
            table.Columns.Add("porcentaje");
            CandidateLanguages = table.Copy();
        }

        /// <summary>
        /// Checks whether an id is already in a list by comparing it as text with column 0 of each
        /// row. An elementType of 1 checks nationalities; any other value checks languages. The
        /// chosen session table must not be null, which callers ensure by creating it first when
        /// the grid is empty.
        /// </summary>
        private bool VerifyExistingElement(int elementType, string elementID) {
            bool exists = false;
            DataTable table;
            if (elementType == 1)
                table = CandidateNationalities.Copy();
            else
                table = CandidateLanguages.Copy();
            // Stops at the first match. The result does not change with duplicates, because only
            // existence is reported.
            foreach (DataRow row in table.Rows) {
                if (row[0].ToString() == elementID) {
                    exists = true;
                    break;
                }
            }
            return exists;
        }

        /// <summary>
        /// Binds the grid straight to the given object. Callers pass the session table, so the grid
        /// always shows what was just stored.
        /// </summary>
        private void NationalitiesDataSourceBind(object data) {
            dtgNationalities.DataSource = data;
            dtgNationalities.DataBind();
        }

        /// <summary>
        /// Computes whole years of age from the calendar fields against DateTime.Now. The birthday
        /// year is subtracted from the current year, and one is taken off when the birthday has not
        /// yet come this year. Example: born 15/08/1990, checked on 10/03/2024 gives 34, and 8 &gt;
        /// 3 lowers it to 33. Born 20/03/1990 on the same day also gives 33, because the month
        /// matches and 10 &lt; 20. Born 05/03/1990 gives 34.
        /// </summary>
        private int GetAge(DateTime birthDay) {
            int birthDayOfMonth = birthDay.Day;
            int birthMonth = birthDay.Month;
            int birthYear = birthDay.Year;
            DateTime today = DateTime.Now;
            int currentDay = today.Day;
            int currentMonth = today.Month;
            int currentYear = today.Year;
            int years = currentYear - birthYear;
            int age = years;
            // An exact birthday match keeps the full difference. The third condition needs
            // birthYear to be before the current year. A date later this year, such as born
            // 20/03/2024 seen on 10/03/2024, therefore stays at 0 instead of going to -1.
            if (birthMonth == currentMonth && birthDayOfMonth == currentDay)
                age = years;
            else if (birthMonth > currentMonth)
                age--;
            else if (birthYear < today.Year && birthMonth == currentMonth && currentDay < birthDayOfMonth)
                age--;
            else
                age = years;
            return age;
        }

        /// <summary>
        /// Same contract as NationalitiesDataSourceBind, applied to the languages grid.
        /// </summary>
        private void LanguagesDataSourceBind(object data) {
            dtgLanguages.DataSource = data;
            dtgLanguages.DataBind();
        }

        /// <summary>
        /// Puts the language capture area back to its starting state. Native is unchecked, both
        /// domain-type options are cleared, the level, score and percentage inputs are hidden and
        /// emptied, and the add button is hidden. rblLanguageDomainType must have at least two
        /// items.
        /// </summary>
        private void ResetCaptureLanguagesControls() {
            chkNativeLanguage.Checked = false;
            lblLanguageDomainText.Visible = true;
            rblLanguageDomainType.Visible = true;
            rblLanguageDomainType.Items[0].Selected = false;
            rblLanguageDomainType.Items[1].Selected = false;
            lblLanguageDomainLevelText.Visible = false;
            ddlLanguageDomainLevel.Visible = false;
            ddlLanguageDomainLevel.Enabled = false;
            lblAssessmentScore.Visible = false;
            txtAssessmentScore.Visible = false;
            txtAssessmentScore.Text = string.Empty;
            lblLanguagePercentageInstructionText.Visible = false;
            txtLanguageDomainPercentage.Visible = false;
            txtLanguageDomainPercentage.Text = string.Empty;
            imgAddLanguage.Visible = false;
        }

        /// <summary>
        /// Switches the job-position label text and the visibility of the HR, authorizer,
        /// employee-number and job-position-picker controls according to UseForEmployees.
        /// </summary>
        private void VerifyShowEmployeeControls() {
            if (UseForEmployees) {
                lblJobPositionNameText.Text = "Puesto Actual";
                chk_RH.Visible = true;
                chk_Autoriza.Visible = true;
                lblNum_Employee.Visible = true;
                txtNumberEmployee.Visible = true;
                img_job_position.Visible = true;
            } else {
                lblJobPositionNameText.Text = "Puesto donde se evalúa";
                chk_RH.Visible = false;
                chk_Autoriza.Visible = false;
                lblNum_Employee.Visible = false;
                txtNumberEmployee.Visible = false;
                img_job_position.Visible = false;
            }
        }

        /// <summary>
        /// Lets the host page refresh udpCandidate from outside, for example after it changes this
        /// control's data during an asynchronous postback.
        /// </summary>
        public void UpdateControl() {
            udpCandidate.Update();
        }

        /// <summary>
        /// Raises SearchPersonalInformation only for a positive PersonID. The hidden field behind
        /// PersonID must hold an integer, or the parse throws before the check.
        /// </summary>
        public void LoadPersonalInformation() {
            if (PersonID > 0) {
                if (SearchPersonalInformation != null)
                    SearchPersonalInformation();
            }
        }

        /// <summary>
        /// Serves as the GetThumbnailImageAbort delegate, which GetThumbnailImage requires as an
        /// argument in the photo upload handler.
        /// </summary>
        public bool ThumbnailCallback() {
            return true;
        }

        /// <summary>
        /// Scans the installed image encoders for the one whose FormatID matches ImageFormat.Jpeg,
        /// comparing the two GUIDs as uppercase strings. It returns null if no JPEG encoder is
        /// installed.
        /// </summary>
        public static ImageCodecInfo GetJpgCodecInfo() {
            ImageCodecInfo jpgCodec = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders()) {
                if (codec.FormatID.ToString().ToUpper() == ImageFormat.Jpeg.Guid.ToString().ToUpper()) {
                    jpgCodec = codec;
                    break;
                }
            }
            return jpgCodec;
        }

        /// <summary>
        /// The parameterless EncoderParameters constructor makes a one-slot array, which is filled
        /// with a single Quality setting. A caller passing 100L gets maximum JPEG quality.
        /// </summary>
        public static EncoderParameters GetEncoderParameters(long quality) {
            EncoderParameters parameters = new EncoderParameters();
            EncoderParameter qualityParameter = new EncoderParameter(Encoder.Quality, quality);
            parameters.Param[0] = qualityParameter;
            return parameters;
        }

        /// <summary>
        /// Order matters in this method. Stale session data is cleared, the page is configured and
        /// the employee layout is chosen before the presenter is built and initialized, and the
        /// photo URL is set after Initialize.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (!Request.Browser.Type.ToUpper().Contains("FIREFOX")) {
                fluPersonalPhoto2.Style.Add("direction", "rtl");
                fluPersonalPhoto2.Style.Add("direction", "rtl");
            }
            // On a first load, the photo, the language list and the curriculum bytes left from an
            // earlier use of this control in the same session are removed, so they do not show up
            // for a new person.
            if (!IsPostBack) {
                if (Session[CANDIDATE_PHOTO + Session.SessionID] != null)
                    Session.Remove(CANDIDATE_PHOTO + Session.SessionID);
                if (Session[CANDIDATE_LANGUAGES + Session.SessionID] != null)
                    Session.Remove(CANDIDATE_LANGUAGES + Session.SessionID);
                if (Session[CURRICULUM_FILE + Session.SessionID] != null)
                    Session.Remove(CURRICULUM_FILE + Session.SessionID);
            }
            ConfigurePage();
            jobPositionSearch.CurrentUser = objCurrentUser;
            jobPositionSearch.CurrentCompany = objCurrentCompany;
            VerifyShowEmployeeControls();
            // The presenter receives this control as its view, together with the page's postback
            // flag, and Initialize is called at once. Because of this, the Bind methods and
            // properties may be used during Load.
            objPresenter = new PersonalInformationControlPresenter(this, IsPostBack);
            objPresenter.Initialize();
            // The timestamp in the query string changes the image URL, so the browser asks the
            // handler again instead of showing a cached photo.
            if (Session[CANDIDATE_PHOTO + Session.SessionID] != null)
                imgPersonalPhotography.ImageUrl = "~/Resources/Handlers/PersonalPhoto.ashx?timestamp=" + DateTime.Now.Millisecond.ToString();
            if (!IsPostBack)
                txtPersonalIdentifier.Focus();
        }

        /// <summary>
        /// Index 0 of the nationality list is treated as "no selection". When the grid is empty, a
        /// fresh session table is created first, so the duplicate check and the copy below never
        /// see a null table. The new row is added to a copy, and the copy is stored back and
        /// rebound.
        /// </summary>
        protected void imgAddNationality_Click(object sender, EventArgs e) {
            if (ddlNationality.SelectedIndex > 0) {
                if (dtgNationalities.Rows.Count == 0)
                    CreateNationalitiesDataSource();
                if (!VerifyExistingElement(1, ddlNationality.SelectedValue)) {
                    DataTable table = CandidateNationalities.Copy();
                    table.Rows.Add(new object[] { ddlNationality.SelectedValue, ddlNationality.SelectedItem.Text });
                    CandidateNationalities = table.Copy();
                    NationalitiesDataSourceBind(CandidateNationalities);
                } else
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "ShowMessage('La nacionalidad seleccionada ya existe.');", true);
            } else
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "ShowMessage('La nacionalidad seleccionada ya existe.');", true);
        }

        /// <summary>
        /// Handles grid row commands, with the CommandArgument carrying the row's id.
        /// </summary>
        protected void OnCommand(object sender, CommandEventArgs e) {
            DataTable table;
            switch (e.CommandName) {
                case DELETE_NATIONALITY:
                    table = CandidateNationalities.Copy();
                    // Removes only the first row whose id matches, and breaks at once. Removing a
                    // row from a collection while a foreach is still walking it would throw on the
                    // next step.
                    foreach (DataRow row in table.Rows) {
                        if (row[0].ToString() == e.CommandArgument.ToString()) {
                            table.Rows.Remove(row);
                            break;
                        }
                    }
                    CandidateNationalities = table.Copy();
                    NationalitiesDataSourceBind(CandidateNationalities);
                    // When the last nationality is deleted, the session entry is dropped. The next
                    // add then sees an empty grid and recreates the table.
                    if (dtgNationalities.Rows.Count == 0)
                        Session.Remove(CANDIDATE_NATIONALITIES + Session.SessionID);
                    break;
                case DELETE_LANGUAGE:
                    table = CandidateLanguages.Copy();
                    foreach (DataRow row in table.Rows) {
                        if (row[0].ToString() == e.CommandArgument.ToString()) {
                            table.Rows.Remove(row);
                            break;
                        }
                    }
                    CandidateLanguages = table.Copy();
                    LanguagesDataSourceBind(CandidateLanguages);
                    // Same rule as for nationalities: an empty grid clears the session entry so
                    // the next add starts from a new table.
                    if (dtgLanguages.Rows.Count == 0)
                        Session.Remove(CANDIDATE_LANGUAGES + Session.SessionID);
                    break;
            }
        }

        /// <summary>
        /// If VerifyExistingPerson reports a matching person already on record, nothing is saved
        /// and a warning is shown. Otherwise both lists are serialized and SavePersonalInformation
        /// is raised. The confirmation alert appears only when a handler is attached, and Page must
        /// derive from BasePage.
        /// </summary>
        protected void btnSaveCandidate_Click(object sender, EventArgs e) {
            if (!objPresenter.VerifyExistingPerson()) {
                DataTable table;
                string levelID = string.Empty;
                string score = string.Empty;
                LanguagesForSave = string.Empty;
                NationalitiesForSave = string.Empty;
                // Each nationality id is followed by a "|" and the final one is cut off. For
                // example, ids 1 and 5 give "1|5|", which becomes "1|5". The grid's row count
                // decides whether the session table is read at all, so an empty grid leaves the
                // string empty.
                if (dtgNationalities.Rows.Count > 0) {
                    table = CandidateNationalities.Copy();
                    foreach (DataRow row in table.Rows) {
                        NationalitiesForSave = NationalitiesForSave + row[0].ToString() + "|";
                    }
                    NationalitiesForSave = NationalitiesForSave.Substring(0, NationalitiesForSave.Length - 1);
                }
                // Each language becomes "id,level,score,native,percentage", and rows are joined by
                // "|". A DBNull level or score is written as "0". For example, a native row for id
                // 7 gives "7,0,,True,False", since its score is the empty string, not DBNull. A
                // 80% row gives "7,0,80,False,True".
                if (dtgLanguages.Rows.Count > 0) {
                    table = CandidateLanguages.Copy();
                    foreach (DataRow row in table.Rows) {
                        if (row[2] == DBNull.Value)
                            levelID = "0";
                        else
                            levelID = row[2].ToString();
                        if (row[4] == DBNull.Value)
                            score = "0";
                        else
                            score = row[4].ToString();
                        LanguagesForSave = LanguagesForSave + row[0].ToString() + "," + levelID + "," + score + "," + row[5].ToString() + "," + row[6].ToString() + "|";
                    }
                    LanguagesForSave = LanguagesForSave.Substring(0, LanguagesForSave.Length - 1);
                }
                if (SavePersonalInformation != null) {
                    SavePersonalInformation();
                    ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('La persona ha sido actualizada.');");
                }
            } else
                ((BasePage)this.Page).ExecuteScriptInUpdatePanel("alert('La persona que desea guardar, tiene información coincidente con otras anteriormente registradas. Verifique su información');");
        }

        /// <summary>
        /// Copies the job position picked in the search popup into the text box and the hidden id,
        /// then closes the popup. Nothing happens until an id has been selected, and the selected
        /// id must parse as an integer.
        /// </summary>
        protected void btnCancelJobPosition_Click(object sender, EventArgs e) {
            if (!jobPositionSearch.SelectedJobPositionID.Equals(string.Empty)) {
                txtJobPositionName.Text = jobPositionSearch.SelectedJobPositionName;
                JobPositionID = int.Parse(jobPositionSearch.SelectedJobPositionID);
                modJobPosition.Hide();
            }
        }

        /// <summary>
        /// Sends the curriculum stored in Session as an attachment, and only when it has bytes.
        /// </summary>
        protected void btnDownloadCurriculum_Click(object sender, EventArgs e) {
            if (Curriculum != null) {
                if (Curriculum.Length > 0) {
                    Response.AddHeader("content-disposition", "attachment; filename=" + CurriculumFileName);
                    // The extension is the text after the last dot. With no dot, LastIndexOf
                    // returns -1 and the whole name is used. The match is case-sensitive, so
                    // "CV.PDF" falls to the default type. doc, docx and anything unmatched all get
                    // application/doc; only pdf gets application/pdf.
                    string extension = CurriculumFileName.Substring(CurriculumFileName.LastIndexOf('.') + 1);
                    string contentType;
                    switch (extension) {
                        case "doc":
                            contentType = "application/doc";
                            break;
                        case "docx":
                            contentType = "application/doc";
                            break;
                        case "pdf":
                            contentType = "application/pdf";
                            break;
                        default:
                            contentType = "application/doc";
                            break;
                    }
                    Response.ContentType = contentType;
                    Response.BinaryWrite(Curriculum);
                    Response.Expires = -1;
                    // The file bytes are flushed to the client first, and then the buffer is
                    // cleared and the response ended. This stops the page's own markup from being
                    // written after the file.
                    Response.Flush();
                    Response.Clear();
                    Response.ClearContent();
                    Response.BufferOutput = false;
                    Response.End();
                }
            }
        }

        /// <summary>
        /// When a language is picked while the "level" option (item 1) is selected,
        /// SearchDomainLevel is raised with the language id. The level list is then checked: more
        /// than one item means there are real levels beyond the index-0 placeholder. If there is
        /// only one item, the list is emptied and the level and score inputs are disabled.
        /// </summary>
        protected void ddlLanguages_SelectedIndexChanged(object sernder, EventArgs e) {
            if (ddlLanguages.SelectedIndex > 0 && rblLanguageDomainType.Items[1].Selected) {
                if (SearchDomainLevel != null) {
                    SearchDomainLevel(int.Parse(ddlLanguages.SelectedValue));
                    if (ddlLanguageDomainLevel.Items.Count > 1) {
                        ddlLanguageDomainLevel.Enabled = true;
                        lblLanguageDomainLevelText.Enabled = true;
                        lblAssessmentScore.Enabled = true;
                        txtAssessmentScore.Enabled = true;
                    } else {
                        ddlLanguageDomainLevel.Items.Clear();
                        ddlLanguageDomainLevel.Enabled = false;
                        lblLanguageDomainLevelText.Enabled = false;
                        lblAssessmentScore.Enabled = false;
                        txtAssessmentScore.Enabled = false;
                    }
                }
            }
            // Without a language, there can be no levels and nothing to add. A checked native box
            // brings the add button back, because a native language needs no level.
            if (!(ddlLanguages.SelectedIndex > 0)) {
                ddlLanguageDomainLevel.Items.Clear();
                imgAddLanguage.Visible = false;
            }
            if (chkNativeLanguage.Checked)
                imgAddLanguage.Visible = true;
            // This partial postback also re-renders the schooling area. The free-text school and
            // career boxes are hidden again whenever a list entry is selected.
            if (!ddlUniversity.SelectedValue.Equals(string.Empty))
                txtSchoolName.Visible = false;
            if (!ProfessionalCareerddl.SelectedValue.Equals(string.Empty))
                txtOtherCareer.Visible = false;
        }

        /// <summary>
        /// Builds one language row in the column layout of CreateLanguagesDataSource, with three
        /// mutually exclusive modes. Native rows store level 0 and an empty score with native set
        /// to true. Percentage rows (option 0) need the percentage text and set the percentage
        /// flag. Level rows (option 1) need a level past index 0 and store its id, text and the
        /// score text.
        /// </summary>
        protected void imgAddLanguage_Click(object sender, EventArgs e) {
            if (ddlLanguages.SelectedIndex > 0) {
                if (dtgLanguages.Rows.Count == 0)
                    CreateLanguagesDataSource();
                if (!VerifyExistingElement(2, ddlLanguages.SelectedValue)) {
                    DataTable table = CandidateLanguages.Copy();
                    object[] values;
                    // Slots left unset in the array, such as values[3] here, are stored as DBNull
                    // by Rows.Add. The save code later writes a DBNull level or score as "0".
                    if (chkNativeLanguage.Checked) {
                        values = new object[7];
                        values[0] = ddlLanguages.SelectedValue;
                        values[1] = ddlLanguages.SelectedItem.Text;
                        values[2] = 0;
                        values[4] = "";
                        values[5] = true;
                        values[6] = false;
                        table.Rows.Add(values);
                    } else {
                        if (rblLanguageDomainType.Items[0].Selected) {
                            if (!txtLanguageDomainPercentage.Text.Equals(string.Empty)) {
                                values = new object[7];
                                values[0] = ddlLanguages.SelectedValue;
                                values[1] = ddlLanguages.SelectedItem.Text;
                                values[2] = 0;
                                values[3] = "Porcentaje";
                                values[4] = txtLanguageDomainPercentage.Text;
                                values[5] = false;
                                values[6] = true;
                                table.Rows.Add(values);
                            } else
                                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "ShowMessage('La nacionalidad seleccionada ya existe.');", true);
                        } else if (rblLanguageDomainType.Items[1].Selected) {
                            if (ddlLanguageDomainLevel.SelectedIndex > 0) {
                                values = new object[7];
                                values[0] = ddlLanguages.SelectedValue;
                                values[1] = ddlLanguages.SelectedItem.Text;
                                values[2] = ddlLanguageDomainLevel.SelectedValue;
                                values[3] = ddlLanguageDomainLevel.SelectedItem.Text;
                                values[4] = txtAssessmentScore.Text;
                                values[5] = false;
                                values[6] = false;
                                table.Rows.Add(values);
                            } else
                                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "ShowMessage('La nacionalidad seleccionada ya existe.');", true);
                        }
                    }
                    // This runs even when no mode added a row, for example when neither option is
                    // selected. The table is then stored back and rebound unchanged.
                    CandidateLanguages = table.Copy();
                    LanguagesDataSourceBind(CandidateLanguages);
                } else
                    ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "ShowMessage('La nacionalidad seleccionada ya existe.');", true);
                // The capture inputs are reset after every attempt that had a language selected,
                // whether or not a row was added.
                ResetCaptureLanguagesControls();
            } else
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "ShowMessage('La nacionalidad seleccionada ya existe.');", true);
        }

        /// <summary>
        /// Checking native hides every domain input and shows the add button at once, since a
        /// native row needs nothing more. Unchecking clears both domain options and hides the add
        /// button until a mode is chosen again.
        /// </summary>
        protected void chkNativeLanguage_CheckedChanged(object sender, EventArgs e) {
            if (chkNativeLanguage.Checked) {
                lblLanguageDomainText.Visible = false;
                rblLanguageDomainType.Visible = false;
                lblLanguageDomainLevelText.Visible = false;
                ddlLanguageDomainLevel.Visible = false;
                lblAssessmentScore.Visible = false;
                txtAssessmentScore.Visible = false;
                imgAddLanguage.Visible = true;
            } else {
                lblLanguageDomainText.Visible = true;
                rblLanguageDomainType.Visible = true;
                rblLanguageDomainType.Items[0].Selected = false;
                rblLanguageDomainType.Items[1].Selected = false;
                imgAddLanguage.Visible = false;
            }
        }

        /// <summary>
        /// Option 0 (percentage) shows the empty percentage box and hides the level inputs. The
        /// other option shows the level and score inputs and, if a language is selected, raises
        /// SearchDomainLevel to fill the levels. The add button is shown only when more than the
        /// placeholder item comes back.
        /// </summary>
        protected void rblLanguageDomainType_SelectedIndexChanged(object sender, EventArgs e) {
            if (rblLanguageDomainType.Items[0].Selected) {
                lblLanguagePercentageInstructionText.Visible = true;
                txtLanguageDomainPercentage.Text = string.Empty;
                txtLanguageDomainPercentage.Visible = true;
                lblLanguageDomainLevelText.Visible = false;
                ddlLanguageDomainLevel.Visible = false;
                lblAssessmentScore.Visible = false;
                txtAssessmentScore.Visible = false;
                imgAddLanguage.Visible = true;
            } else {
                lblLanguageDomainLevelText.Visible = true;
                ddlLanguageDomainLevel.Visible = true;
                lblAssessmentScore.Visible = true;
                txtAssessmentScore.Visible = true;
                txtAssessmentScore.Text = string.Empty;
                if (ddlLanguages.SelectedIndex > 0) {
                    if (SearchDomainLevel != null) {
                        SearchDomainLevel(int.Parse(ddlLanguages.SelectedValue));
                        if (ddlLanguageDomainLevel.Items.Count > 1) {
                            ddlLanguageDomainLevel.Enabled = true;
                            lblLanguageDomainLevelText.Enabled = true;
                            lblAssessmentScore.Enabled = true;
                            txtAssessmentScore.Enabled = true;
                            imgAddLanguage.Visible = true;
                        } else {
                            ddlLanguageDomainLevel.Items.Clear();
                            ddlLanguageDomainLevel.Enabled = false;
                            lblLanguageDomainLevelText.Enabled = false;
                            lblAssessmentScore.Enabled = false;
                            txtAssessmentScore.Enabled = false;
                            imgAddLanguage.Visible = false;
                        }
                    }
                }
                lblLanguagePercentageInstructionText.Visible = false;
                txtLanguageDomainPercentage.Visible = false;
            }
        }

        /// <summary>
        /// A single upload control takes both photos and curricula, and the hidden flag hdfIsPhoto
        /// tells them apart ("1" means photo).
        /// </summary>
        protected void afuCurriculo_Photo_UploadComplete(object sender, AsyncFileUploadEventArgs e) {
            if (IsPhoto) {
                string contentType = fluPersonalPhoto2.PostedFile.ContentType;
                // Only the listed MIME types are accepted. Any other type leaves the photo
                // unchanged, but the uploaded files are still cleared below.
                if (contentType.Equals("image/pjpeg") || contentType.Equals("image/jpeg") || contentType.Equals("image/gif") || contentType.Equals("image/x-png") || contentType.Equals("image/png") || contentType.Equals("image/x-ms-bmp")) {
                    using (MemoryStream sourceStream = new MemoryStream(fluPersonalPhoto2.FileBytes)) {
                        System.Drawing.Image image = System.Drawing.Image.FromStream(sourceStream);
                        // The image is scaled to exactly 114 by 134 pixels, and its aspect ratio
                        // is not preserved. It is then encoded as a JPEG at quality 100.
                        System.Drawing.Image thumbnail = image.GetThumbnailImage(114, 134, new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
                        using (MemoryStream thumbnailStream = new MemoryStream()) {
                            thumbnail.Save(thumbnailStream, GetJpgCodecInfo(), GetEncoderParameters(100L));
                            byte[] photoBytes = new byte[thumbnailStream.Length];
                            // Saving leaves the stream position at the end, so it is moved back to
                            // 0 before the bytes are read into an array of exactly the stream's
                            // length.
                            thumbnailStream.Position = 0L;
                            thumbnailStream.Read(photoBytes, 0, (int)thumbnailStream.Length);
                            Photography = photoBytes;
                            imgPersonalPhotography.ImageUrl = "~/Resources/Handlers/PersonalPhoto.ashx?timestamp=" + DateTime.Now.Millisecond.ToString();
                        }
                    }
                }
                // Clears the files the upload control keeps between requests, so the same file is
                // not processed again.
                fluPersonalPhoto2.ClearAllFilesFromPersistedStore();
            } else {
                // Curriculum path: the extension is lower-cased and only .doc, .docx and .pdf are
                // stored, as bytes and file name in Session. Any exception while reading the
                // posted file leaves the stored curriculum as it was.
                try {
                    string fileName = fluPersonalPhoto2.PostedFile.FileName;
                    string extension = Path.GetExtension(fileName);
                    extension = extension.ToLower();
                    if (extension == ".doc" | extension == ".docx" | extension == ".pdf") {
                        Curriculum = fluPersonalPhoto2.FileBytes;
                        CurriculumFileName = fluPersonalPhoto2.FileName;
                        return;
                    }
                } catch (Exception) {
                }
            }
        }

        public int LanguageID {
            get { return intLanguageID; }
            set { intLanguageID = value; }
        }

        public IDorbetraIdentity CurrentUser {
            get { return objCurrentUser; }
            set { objCurrentUser = value; }
        }

        public ICompanyConfiguration CurrentCompany {
            get { return objCurrentCompany; }
            set { objCurrentCompany = value; }
        }

        public bool IsPagePostBack {
            get { return blnIsPostBack; }
            set { blnIsPostBack = value; }
        }

        /// <summary>
        /// PersonID, PersonProcessID and WorkPlaceID are kept in hidden fields, so they survive
        /// postbacks. Each must hold an integer when read, or int.Parse throws.
        /// </summary>
        public int PersonID {
            get { return int.Parse(hdn_personId.Value); }
            set { hdn_personId.Value = value.ToString(); }
        }

        public int PersonProcessID {
            get { return int.Parse(hdn_personprocessId.Value); }
            set { hdn_personprocessId.Value = value.ToString(); }
        }

        public int WorkPlaceID {
            get { return int.Parse(hdn_workPlaceId.Value); }
            set { hdn_workPlaceId.Value = value.ToString(); }
        }

        public bool IsHumanResources {
            get { return chk_RH.Checked; }
            set { chk_RH.Checked = value; }
        }

        public bool IsAutorizador {
            get { return chk_Autoriza.Checked; }
            set { chk_Autoriza.Checked = value; }
        }

        /// <summary>
        /// Photo bytes in Session. Both the upload handler and GetPersonalInformationBind write
        /// here, and Page_Load checks this entry to decide whether to point the image at the photo
        /// handler.
        /// </summary>
        public byte[] Photography {
            get { return (byte[])Session[CANDIDATE_PHOTO + Session.SessionID]; }
            set { Session[CANDIDATE_PHOTO + Session.SessionID] = value; }
        }

        public byte[] Curriculum {
            get { return (byte[])Session[CURRICULUM_FILE + Session.SessionID]; }
            set { Session[CURRICULUM_FILE + Session.SessionID] = value; }
        }

        /// <summary>
        /// Reads HistoryID from the request's query string, form, cookies or server variables. It
        /// is 0 when absent and throws if it is present but not an integer.
        /// </summary>
        public int AssessmentGroupHistoryID {
            get {
                if (Request["HistoryID"] == null)
                    return 0;
                else
                    return int.Parse(Request["HistoryID"].ToString());
            }
        }

        /// <summary>
        /// Getters that encode return the trimmed text HTML-encoded, and their setters decode. For
        /// example, a typed "A &amp; B" is read as "A &amp;amp; B", and setting "A &amp;amp; B"
        /// shows "A &amp; B". FirstName and FirstLastName return the trimmed text as typed.
        /// </summary>
        public string PersonalIdentifier {
            get { return Server.HtmlEncode(txtPersonalIdentifier.Text.Trim()); }
            set { txtPersonalIdentifier.Text = Server.HtmlDecode(value); }
        }

        public string FirstName {
            get { return txtFirstName.Text.Trim(); }
            set { txtFirstName.Text = value; }
        }

        /// <summary>
        /// The setter calls value.Equals, so value must not be null. The same holds for the other
        /// setters that test for an empty string first.
        /// </summary>
        public string MiddleName {
            get { return txtMiddleName.Text.Trim(); }
            set {
                if (!value.Equals(string.Empty))
                    txtMiddleName.Text = Server.HtmlDecode(value);
                else
                    txtMiddleName.Text = string.Empty;
            }
        }

        public string FirstLastName {
            get { return txtFirstLastName.Text.Trim(); }
            set { txtFirstLastName.Text = Server.HtmlDecode(value); }
        }

        public string SecondLastName {
            get { return Server.HtmlEncode(txtSecondLastName.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty))
                    txtSecondLastName.Text = Server.HtmlDecode(value);
                else
                    txtSecondLastName.Text = string.Empty;
            }
        }

        public string CurriculumFileName {
            get { return (string)Session[CURRICULUM_FILENAME + Session.SessionID]; }
            set { Session[CURRICULUM_FILENAME + Session.SessionID] = value; }
        }

        /// <summary>
        /// The text is parsed exactly as dd/MM/yyyy using the current culture's calendar.
        /// "07/03/1990" becomes 7 March 1990, and any text that does not fit the pattern throws.
        /// Empty text gives null.
        /// </summary>
        public DateTime? BirthdayDate {
            get {
                if (txtBirthdayDate.Text == string.Empty)
                    return null;
                else
                    return DateTime.ParseExact(txtBirthdayDate.Text, "dd/MM/yyyy", null);
            }
            set {
                if (value.HasValue)
                    txtBirthdayDate.Text = value.Value.ToString("dd/MM/yyyy");
                else
                    txtBirthdayDate.Text = string.Empty;
            }
        }

        /// <summary>
        /// CurrentCityID values of 0 or less are read as "no city" and returned as null. The setter
        /// uses value.Value, so it throws when given null.
        /// </summary>
        public int? BirthPlaceID {
            get {
                if (ctrlBirthLocation.CurrentCityID > 0)
                    return ctrlBirthLocation.CurrentCityID;
                else
                    return null;
            }
            set { ctrlBirthLocation.CurrentCityID = value.Value; }
        }

        public int? MaritalStatusID {
            get {
                if (ddlMaritalStatus.SelectedIndex > 0)
                    return int.Parse(ddlMaritalStatus.SelectedValue);
                else
                    return null;
            }
            set {
                if (value.HasValue)
                    ddlMaritalStatus.SelectedValue = value.Value.ToString();
                else
                    ddlMaritalStatus.SelectedIndex = 0;
            }
        }

        public string Gender {
            get { return rblGender.SelectedValue; }
            set {
                if (value != string.Empty)
                    rblGender.SelectedValue = value;
                else {
                    rblGender.Items[0].Selected = false;
                    rblGender.Items[1].Selected = false;
                }
            }
        }

        public string Phone {
            get { return Server.HtmlEncode(txtPhone.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty))
                    txtPhone.Text = Server.HtmlDecode(value);
                else
                    txtPhone.Text = string.Empty;
            }
        }

        public string ReferredBy {
            get { return Server.HtmlEncode(txtReferredBy.Text); }
            set { txtReferredBy.Text = Server.HtmlDecode(value); }
        }

        public string MobilePhone {
            get { return Server.HtmlEncode(txtMobilePhone.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty))
                    txtMobilePhone.Text = Server.HtmlDecode(value);
                else
                    txtMobilePhone.Text = Server.HtmlDecode(string.Empty);
            }
        }

        public string Email {
            get { return Server.HtmlEncode(txtEmail.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty))
                    txtEmail.Text = Server.HtmlDecode(value);
                else
                    txtEmail.Text = string.Empty;
            }
        }

        /// <summary>
        /// Only the street is edited. The setter keeps the text before the first "|", so "Main St
        /// 5|extra" shows "Main St 5".
        /// </summary>
        public string CurrentAddress {
            get { return Server.HtmlEncode(txtStreet.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty)) {
                    string[] addressParts = value.Split(new char[] { '|' });
                    txtStreet.Text = addressParts[0];
                } else {
                    txtStreet.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Always null, and the setter discards its value. No location control backs this property.
        /// </summary>
        public int? CurrentLocationID {
            get { return null; }
            set { }
        }

        public int? SchoolingID {
            get {
                if (SchoolingLevelsddl.SelectedIndex > 0)
                    return int.Parse(SchoolingLevelsddl.SelectedValue);
                else
                    return null;
            }
            set {
                if (value.HasValue)
                    SchoolingLevelsddl.SelectedValue = value.Value.ToString();
                else
                    SchoolingLevelsddl.SelectedIndex = 0;
            }
        }

        public int? ProfessionalCareerID {
            get {
                if (ProfessionalCareerddl.SelectedIndex > 0)
                    return int.Parse(ProfessionalCareerddl.SelectedValue);
                else
                    return null;
            }
            set {
                if (value.HasValue)
                    ProfessionalCareerddl.SelectedValue = value.Value.ToString();
                else
                    ProfessionalCareerddl.SelectedIndex = 0;
            }
        }

        public int? SchoolLocationID {
            get {
                if (ctrlSchoolLocation.CurrentCityID > 0)
                    return ctrlSchoolLocation.CurrentCityID;
                else
                    return null;
            }
            set { ctrlSchoolLocation.CurrentCityID = value.Value; }
        }

        public string SchoolName {
            get { return Server.HtmlEncode(txtSchoolName.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty))
                    txtSchoolName.Text = Server.HtmlDecode(value);
                else
                    txtSchoolName.Text = Server.HtmlDecode(string.Empty);
            }
        }

        public string LastJobPositionName {
            get { return Server.HtmlEncode(txtLastJobPosition.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty))
                    txtLastJobPosition.Text = Server.HtmlDecode(value);
                else
                    txtLastJobPosition.Text = Server.HtmlDecode(string.Empty);
            }
        }

        public string LastCompanyName {
            get { return Server.HtmlEncode(txtLastCompanyName.Text.Trim()); }
            set {
                if (!value.Equals(string.Empty))
                    txtLastCompanyName.Text = Server.HtmlDecode(value);
                else
                    txtLastCompanyName.Text = Server.HtmlDecode(string.Empty);
            }
        }

        /// <summary>
        /// Reads the hidden id set by btnCancelJobPosition_Click or GetPersonalInformationBind. The
        /// field must hold an integer when read.
        /// </summary>
        public int? JobPositionID {
            get { return int.Parse(hdn_jobPositionId.Value); }
            set { hdn_jobPositionId.Value = value.ToString(); }
        }

        public string EmployeeNumberID {
            get { return Server.HtmlEncode(txtNumberEmployee.Text); }
            set {
                if (!value.Equals(string.Empty))
                    txtNumberEmployee.Text = Server.HtmlDecode(value);
                else
                    txtNumberEmployee.Text = string.Empty;
            }
        }

        /// <summary>
        /// Always returns the current server time, and assignments are ignored.
        /// </summary>
        public DateTime? RegistrationDate {
            get { return DateTime.Now; }
            set { }
        }

        public bool UseForEmployees {
            get { return blnUseForEmployees; }
            set { blnUseForEmployees = value; }
        }

        /// <summary>
        /// Set by btnSaveCandidate_Click just before SavePersonalInformation is raised. Code
        /// reading them during that event gets the "|"-joined lists described there.
        /// </summary>
        public string LanguagesForSave {
            get { return strLanguages; }
            set { strLanguages = value; }
        }

        public string NationalitiesForSave {
            get { return strNationalities; }
            set { strNationalities = value; }
        }

        public DataTable PersonalInformationSource {
            get { return objPersonalInformationSource; }
            set { objPersonalInformationSource = value; }
        }

        public DataTable NationalitiesSource {
            get { return objNationalitiesSource; }
            set { objNationalitiesSource = value; }
        }

        public DataTable LanguagesSource {
            get { return objLanguagesSource; }
            set { objLanguagesSource = value; }
        }

        /// <summary>
        /// Compares the birthday text with the value loaded into hdfBirthday by
        /// GetPersonalInformationBind. Loading "07/03/1990" and then typing "08/03/1990" gives
        /// true. If both are empty, it gives false.
        /// </summary>
        public bool ChangeBirthDay {
            get {
                if (hdfBirthday.Value.Equals(txtBirthdayDate.Text))
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Same comparison for gender, with hdfGender as the value at load.
        /// </summary>
        public bool ChangeGender {
            get {
                if (hdfGender.Value.Equals(rblGender.SelectedValue))
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// bool.Parse accepts the "True" or "False" that the setter writes. An empty field throws.
        /// </summary>
        public bool IsCandidateRecruiter {
            get { return bool.Parse(hdfIsRecruiter.Value); }
            set { hdfIsRecruiter.Value = value.ToString(); }
        }

        public int AvailableWorkplaces {
            get { return int.Parse(hdfWorkplaces.Value); }
            set { hdfWorkplaces.Value = value.ToString(); }
        }

        public string FacebookAccount {
            get { return Server.HtmlEncode(txtFaceBook.Text); }
            set { txtFaceBook.Text = Server.HtmlDecode(value); }
        }

        public string TwitterAccount {
            get { return Server.HtmlEncode(txtTwitter.Text); }
            set { txtTwitter.Text = Server.HtmlDecode(value); }
        }

        /// <summary>
        /// Has_Psi and Has_Comp come from the host page, which must derive from BasePage, or the
        /// cast throws.
        /// </summary>
        public bool Has_Psi {
            get { return ((BasePage)this.Page).ShowPsychometrics; }
        }

        public bool Has_Comp {
            get { return ((BasePage)this.Page).ShowCompetences; }
        }

        /// <summary>
        /// True only for the exact string "1". The upload handler uses it to treat an upload as a
        /// photo rather than a curriculum.
        /// </summary>
        public bool IsPhoto {
            get {
                if (hdfIsPhoto.Value == "1")
                    return true;
                else
                    return false;
            }
        }

        public string CareerName {
            get { return Server.HtmlEncode(txtOtherCareer.Text); }
            set { txtOtherCareer.Text = Server.HtmlDecode(value); }
        }

        public int? UniversityID {
            get {
                if (ddlUniversity.SelectedIndex > 0)
                    return int.Parse(ddlUniversity.SelectedValue);
                else
                    return null;
            }
            set {
                if (value.HasValue)
                    ddlUniversity.SelectedValue = value.Value.ToString();
                else
                    ddlUniversity.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Each Bind method fills its drop-down from a dictionary through
        /// UIUtils.SetDictionaryInList. The rest of the control treats index 0 of these lists as
        /// "no selection".
        /// </summary>
        public void NationalitiesBind(Dictionary<string, string> data) {
            UIUtils.SetDictionaryInList(ddlNationality, data);
        }

        public void MaritalStatusBind(Dictionary<string, string> data) {
            UIUtils.SetDictionaryInList(ddlMaritalStatus, data);
        }

        public void SchoolingLevelsBind(Dictionary<string, string> data) {
            UIUtils.SetDictionaryInList(SchoolingLevelsddl, data);
        }

        /// <summary>
        /// Career and university lists are filled with SelectionOptions.Otra. The change scripts
        /// wired in ConfigurePage and the checks in ddlLanguages_SelectedIndexChanged work with
        /// these lists together with the free-text boxes txtOtherCareer and txtSchoolName.
        /// </summary>
        public void ProfessionalCareersBind(Dictionary<string, string> data) {
            UIUtils.SetDictionaryInList(ProfessionalCareerddl, data, SelectionOptions.Otra);
        }

        public void UniversityBind(Dictionary<string, string> data) {
            UIUtils.SetDictionaryInList(ddlUniversity, data, SelectionOptions.Otra);
        }

        public void LanguagesBind(Dictionary<string, string> data) {
            UIUtils.SetDictionaryInList(ddlLanguages, data);
        }

        public void LanguageDomainLevelsBind(Dictionary<string, string> data) {
            UIUtils.SetDictionaryInList(ddlLanguageDomainLevel, data);
        }

        public void SearchCandidatesListBind(object data) {
        }

        public void GetStatusCandidateCombo(Dictionary<string, string> data) {
        }

        /// <summary>
        /// Fills every field from the first row of the person query, and other rows are ignored.
        /// The employee layout reads job, employee number, the flags and the hidden ids; the
        /// candidate layout shows the vacancy name only. Birthday and gender are also copied into
        /// hidden fields as the baseline for ChangeBirthDay and ChangeGender.
        /// </summary>
        public void GetPersonalInformationBind(DataTable data) {
            if (data.Rows.Count > 0) {
                DataRow row = data.Rows[0];
                PersonID = int.Parse(row["id_persona"].ToString());
                if (UseForEmployees) {
                    txtJobPositionName.Text = row["puesto"].ToString();
                    if (row["numero_empleado"] != null)
                        EmployeeNumberID = row["numero_empleado"].ToString();
                    chk_RH.Checked = bool.Parse(row["bit_rh"].ToString());
                    chk_Autoriza.Checked = bool.Parse(row["bit_autoriza"].ToString());
                    hdn_workPlaceId.Value = row["id_plaza"].ToString();
                    hdn_jobPositionId.Value = row["id_puesto"].ToString();
                } else {
                    txtJobPositionName.Text = row["nombre_vacante"].ToString();
                }
                PersonalIdentifier = row["identificador_personal"].ToString();
                txtFirstName.Text = row["primer_nombre"].ToString();
                txtMiddleName.Text = row["segundo_nombre"].ToString();
                txtFirstLastName.Text = row["apellido_paterno"].ToString();
                SecondLastName = row["apellido_materno"].ToString();
                FacebookAccount = row["facebook"].ToString();
                TwitterAccount = row["twitter"].ToString();
                // The date is written both to the visible box and to hdfBirthday in the same
                // dd/MM/yyyy form, so an unchanged value compares equal in ChangeBirthDay.
                if (row["fecha_nacimiento"] != DBNull.Value) {
                    txtBirthdayDate.Text = DateTime.Parse(row["fecha_nacimiento"].ToString()).ToString("dd/MM/yyyy");
                    hdfBirthday.Value = DateTime.Parse(row["fecha_nacimiento"].ToString()).ToString("dd/MM/yyyy");
                }
                lblLastUpdate.Text = DateTime.Parse(row["fecha_registro"].ToString()).ToString("dd/MM/yyyy");
                if (row["fecha_nacimiento"] != DBNull.Value)
                    txtAge.Text = GetAge(DateTime.Parse(row["fecha_nacimiento"].ToString())).ToString();
                rblGender.SelectedValue = row["sexo"].ToString();
                hdfGender.Value = row["sexo"].ToString();
                MobilePhone = row["telefono_movil"].ToString();
                Phone = row["telefono_particular"].ToString();
                Email = row["correo_electronico"].ToString();
                if (row["id_estado_civil"] != DBNull.Value)
                    ddlMaritalStatus.SelectedValue = row["id_estado_civil"].ToString();
                else
                    ddlMaritalStatus.SelectedIndex = 0;
                if (row["ciudad_nacimiento"] != DBNull.Value) {
                    // The location control gets both the display path and the id path, then
                    // SetCityForShow shows the stored city.
                    ctrlBirthLocation.CurrentLocationPath = row["ciudad_nacimiento"].ToString();
                    ctrlBirthLocation.LocationPathIDs = row["ids_ciudad_nacimiento"].ToString();
                    ctrlBirthLocation.SetCityForShow();
                }
                if (row["domicilio_actual"] != DBNull.Value) {
                    // Only the part before the first "|" of the stored address is shown, decoded
                    // from HTML.
                    string[] addressParts = row["domicilio_actual"].ToString().Split(new char[] { '|' });
                    txtStreet.Text = Server.HtmlDecode(addressParts[0]);
                }
                if (row["id_escolaridad"] != DBNull.Value)
                    SchoolingLevelsddl.SelectedValue = row["id_escolaridad"].ToString();
                else
                    SchoolingLevelsddl.SelectedIndex = 0;
                if (row["id_titulo_profesional"] != DBNull.Value) {
                    ProfessionalCareerddl.SelectedValue = row["id_titulo_profesional"].ToString();
                    // When a list entry is stored, the free-text box is hidden with an inline
                    // style so that it stays hidden on the client. The same applies to the school
                    // name further down.
                    txtOtherCareer.Style.Add("display", "none");
                } else {
                    ProfessionalCareerddl.SelectedIndex = 0;
                }
                SchoolName = row["institucion_educativa"].ToString();
                CareerName = row["carrera"].ToString();
                if (row["id_universidad"] != DBNull.Value) {
                    ddlUniversity.SelectedValue = row["id_universidad"].ToString();
                    txtSchoolName.Style.Add("display", "none");
                } else {
                    ddlUniversity.SelectedIndex = 0;
                }
                ReferredBy = row["referido_por"].ToString();
                if (row["ciudad_institucion"] != DBNull.Value) {
                    ctrlSchoolLocation.CurrentLocationPath = row["ciudad_institucion"].ToString();
                    ctrlSchoolLocation.LocationPathIDs = row["ids_ciudad_institucion"].ToString();
                    ctrlSchoolLocation.SetCityForShow();
                }
                LastCompanyName = row["ultima_empresa"].ToString();
                LastJobPositionName = row["ultimo_puesto"].ToString();
                // A stored photo with at least one byte goes into the session photo entry, and the
                // image URL gets a timestamp so a fresh copy is fetched.
                if (row["fotografia"] != DBNull.Value) {
                    if (((byte[])row["fotografia"]).Length > 0) {
                        Session[CANDIDATE_PHOTO + Session.SessionID] = (byte[])row["fotografia"];
                        imgPersonalPhotography.ImageUrl = "~/Resources/Handlers/PersonalPhoto.ashx?timestamp=" + DateTime.Now.TimeOfDay.TotalSeconds.ToString();
                    }
                }
                btnDownloadCurriculum.Visible = false;
                btnUpdateCurriculum.Visible = false;
                imgCurriculumImage.Visible = false;
                lblCurriculum.Visible = false;
                prueba.Visible = false;
                // Handlers of SearchCandidateLanguages must assign LanguagesSource before
                // returning, because it is read right after the event. A non-empty result is bound
                // and copied into Session, so later adds and deletes work on the loaded list.
                if (SearchCandidateLanguages != null) {
                    SearchCandidateLanguages();
                    if (LanguagesSource.Rows.Count > 0) {
                        dtgLanguages.DataSource = LanguagesSource;
                        dtgLanguages.DataBind();
                        CandidateLanguages = LanguagesSource.Copy();
                    }
                }
                // Same pattern for nationalities: handlers must assign NationalitiesSource, and a
                // non-empty result becomes the session list.
                if (SearchCandidateNationalities != null) {
                    SearchCandidateNationalities();
                    if (NationalitiesSource.Rows.Count > 0) {
                        dtgNationalities.DataSource = NationalitiesSource;
                        dtgNationalities.DataBind();
                        CandidateNationalities = NationalitiesSource.Copy();
                    }
                }
            }
        }

        public Personal_Information() {
        }
    }
}

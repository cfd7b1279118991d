/*
 * Drives a user control that shows and edits the tests scheduled for one candidate process. When
 * UseForMultipleCandidates is set, it edits the tests of a vacancy shared by several candidates
 * instead; dtgProfileTests then replaces dtgTest, and rows are keyed by id_prueba rather than
 * id_examen_persona. Page_Load builds a presenter over this control, and the working test table
 * lives in Session under a key suffixed with the session id. Every edit copies that table, changes
 * the copy, stores it back and rebinds the visible grid. Grid radio choices are folded into the
 * table by UpdateInteractiveStatus before each rebind or save, and saving splits the rows into a
 * profile table and an additional table before raising SaveProgramming. Other handlers generate
 * candidate logins, send account mails, open report handlers and trigger competence calculation
 * with a CSV export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using SecurityManager.Security;
using DORBETRA.Olympus.Application.Utils;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    /// <summary>
    /// Represents a web user control to schedule the psychometric tests of a candidate
    /// </summary>
    public partial class PsychometricProgrammingControl : System.Web.UI.UserControl, IPsychometricProgrammingControlView
    {
        #region Private Fields

        /// <summary>
        /// Session key prefixes: each is suffixed with Session.SessionID when used as a key. For
        /// example, TEST_SCHEDULE_ with a session id of abc stores the schedule under
        /// TEST_SCHEDULE_abc.
        /// </summary>
        const string TEST_SCHEDULE = "TEST_SCHEDULE_";
        const string CURRENT_TEST_SCHEDULE = "CURRENT_TEST_SCHEDULE_";
        /// <summary>
        /// Command names shared by the grids' activation buttons and OnCommand. The row binders set
        /// DEACTIVE_EXAM or ACTIVE_EXAM according to the row's activa value, and OnCommand switches
        /// on these exact strings, so changing a value here changes both sides together.
        /// </summary>
        const string DEACTIVE_EXAM = "DEACTIVE_EXAM";
        const string ACTIVE_EXAM = "ACTIVE_EXAM";
        const string DELETE_EXAM = "DELETE_EXAM";
        const string CURRENT_ADDITIONAL_TEST = "CURRENT_ADDITIONAL_TEST";
        const string DATA_REPORT = "DATA_REPORT";

        /// <summary>
        /// Individual psychometric report URL
        /// </summary>
        protected string SimpleReportURL { get { return System.Web.Configuration.WebConfigurationManager.AppSettings["Rp_Psi_Individual_Url_Test"]; } }
        /// <summary>
        /// Integral psychometric report URL
        /// </summary>
        protected string IntegralReportURL { get { return System.Web.Configuration.WebConfigurationManager.AppSettings["Rp_Psi_Integral_Url_Test"]; } }
        /// <summary>
        /// Individual competence report URL
        /// </summary>
        protected string CompeteceReportURL { get { return System.Web.Configuration.WebConfigurationManager.AppSettings["Rp_Com_Individual_URL_Test"]; } }

        /// <summary>
        /// These plain fields live only for one request, because the user control instance is
        /// rebuilt on every postback. Values that must survive a round trip are kept in hidden
        /// fields or Session instead, as the properties below show.
        /// </summary>
        int intPersonProcessID;
        int intVacancyID;
        bool blnIsPostBack;
        bool blnUseForMultipleCandidates;
        bool blnHaveHistoricalCtrl;
        /// <summary>
        /// Backing flags for ShowCompExamFinish and TieneParrilladeCompetencias. They start false
        /// on every request and only change through those setters.
        /// </summary>
        bool _blnHasCompProfile = false;
        bool _blnHasCalcExams = false;
        bool _TieneParillaActiva = false;
        IDorbetraIdentity objCurrentUser;
        ICompanyConfiguration objCurrentCompany;
        DataTable objProfilesTests;
        DataTable objAdditionalTests;
        DataTable objPeopleProcessesList;
        DataTable objRetakedTest;
        /// <summary>
        /// Created and initialized at the start of Page_Load, so every handler and method that
        /// calls objPresenter relies on Page_Load having already run in the same request.
        /// </summary>
        PsychometricProgrammingControlPresenter objPresenter;
        /// <summary>
        /// Built in Page_Load, where its ProductLite flag hides the evaluated-competence link.
        /// </summary>
        SecurityController SecObj;

        /// <summary>
        /// Source of the tests that can still be added, keyed by test id with the display text as
        /// value. LoadAdditionalTestsDictionary writes it, btnAddTest_Click removes the added id
        /// and DeleteExam puts a deleted test back. It reads as null when nothing has been stored
        /// yet or when the stored value is not a string dictionary.
        /// </summary>
        private Dictionary<string, string> CurrentAdditionalTests
        {
            get { return Session[CURRENT_ADDITIONAL_TEST + Session.SessionID] as Dictionary<string, string>; }
            set { Session[CURRENT_ADDITIONAL_TEST + Session.SessionID] = value; }
        }

        /// <summary>
        /// Casts the hosting page to BasePage, so the control only works on a page derived from it.
        /// Otherwise the cast throws InvalidCastException the first time a member reading
        /// CurrentPage runs.
        /// </summary>
        private BasePage CurrentPage { get { return (BasePage)Page; } }

        /// <summary>
        /// Read from the page on every access. Most visibility rules in Page_Load, the row binders
        /// and the Enable setters branch on this value.
        /// </summary>
        private bool ShowCompetences { get { return CurrentPage.ShowCompetences; } }
        #endregion

        #region Public Members

        #region Properties

        /// <summary>
        /// Stored as text in hdnWrite so it survives postbacks. The check for an empty string runs
        /// before bool.Parse, so an empty field reads as false, while "True" reads as true.
        /// Page_Load skips its whole single-candidate permission block while hdnWrite is still
        /// empty.
        /// </summary>
        public bool EditData
        {
            get
            {
                return !hdnWrite.Value.Equals(string.Empty) && bool.Parse(hdnWrite.Value);
            }
            set { hdnWrite.Value = value.ToString(); }
        }

        /// <summary>
        /// User and Password are bound to the credential text boxes shown in modCredentials;
        /// btnCancelar_Clic blanks both.
        /// </summary>
        public string User
        {
            get { return txbUser.Text; }
            set { txbUser.Text = value.ToString(); }
        }

        public string Password
        {
            get { return txbPassword.Text; }
            set { txbPassword.Text = value.ToString(); }
        }

        public bool EnviarCorreo { get; set; }

        /// <summary>
        /// An rdlLanguage value of 1 maps to true; anything else, including no selection, maps to
        /// false. The setter writes 1 or 0 back. SendMailAccountTemplate and the protocol links in
        /// dtgTest_RowDataBound read this to choose the English material.
        /// </summary>
        public bool IsBilingue
        {
            get { return rdlLanguage.SelectedValue == "1" ? true : false; }
            set
            {
                if (value)
                {
                    rdlLanguage.SelectedValue = "1";
                }
                else
                {
                    rdlLanguage.SelectedValue = "0";
                }
            }
        }

        /// <summary>
        /// Uses the same empty-safe hidden-field pattern as EditData. DisplayHideLanguageControl
        /// reads hdnOrgLevBilingual directly with a case-insensitive comparison instead of going
        /// through this getter.
        /// </summary>
        public bool OrgLevBilingual
        {
            get
            {
                return !hdnOrgLevBilingual.Value.Equals(string.Empty) && bool.Parse(hdnOrgLevBilingual.Value);
            }
            set { hdnOrgLevBilingual.Value = value.ToString(); }
        }

        public bool EnableInteractiveAccess { set { imgAccesInt.Enabled = value; } }

        public bool IsPagePostBack
        {
            get { return blnIsPostBack; }
            set { blnIsPostBack = value; }
        }

        public IDorbetraIdentity CurrentUser
        {
            get { return objCurrentUser; }
            set { objCurrentUser = value; }
        }

        public ICompanyConfiguration CurrentCompany
        {
            get { return objCurrentCompany; }
            set { objCurrentCompany = value; }
        }

        /// <summary>
        /// Held in a plain field, so it stays 0 on a new request until something assigns it.
        /// Report_RowCommand, OpenDataReport, imgCalculateComp_Click and GeneraCSV all build URLs
        /// or presenter calls from it.
        /// </summary>
        public int PersonProcessID
        {
            get { return intPersonProcessID; }
            set { intPersonProcessID = value; }
        }

        /// <summary>
        /// Uses int.Parse on hdnPersonStatusID, so reading it before the field is set throws
        /// FormatException. Page_Load treats statuses 4 and 5 as closed for saving and login, while
        /// dtgTest_RowDataBound locks row controls only for status 5.
        /// </summary>
        public int PersonStatusID
        {
            get { return int.Parse(hdnPersonStatusID.Value); }
            set { hdnPersonStatusID.Value = value.ToString(); }
        }

        public int VacancyID
        {
            get { return intVacancyID; }
            set { intVacancyID = value; }
        }

        /// <summary>
        /// An empty hidden field reads as 0 rather than throwing. RetakeTests copies this value
        /// into the test id position of the reused row, so it has to name the retaken test by then.
        /// </summary>
        public int CurrentTestID
        {
            get
            {
                if (hdnCurrentTestID.Value.Equals(string.Empty))
                    return 0;
                else
                    return int.Parse(hdnCurrentTestID.Value);
            }
            set { hdnCurrentTestID.Value = value.ToString(); }
        }

        /// <summary>
        /// Write-only: 0 shows SIN GENERAR, and any other value, negatives included, shows
        /// GENERADO. SendLogin later compares the label with SIN GENERAR to choose its alert, so
        /// the two texts must stay in step.
        /// </summary>
        public int SendData
        {
            set
            {
                if (value == 0) lblInteractiveAccess.Text = "SIN GENERAR";
                else lblInteractiveAccess.Text = "GENERADO";
            }
        }

        /// <summary>
        /// Working copy of the scheduled tests, kept in Session so that edits survive postbacks
        /// until imgSaveProgramming_Click raises SaveProgramming. AssignedTestsBind fills it, and
        /// each edit copies it, changes the copy and assigns it back. It reads as null before
        /// AssignedTestsBind has stored a table.
        /// </summary>
        public DataTable TestScheduleSource
        {
            get { return Session[TEST_SCHEDULE + Session.SessionID] as DataTable; }
            set { Session[TEST_SCHEDULE + Session.SessionID] = value; }
        }

        public DataTable ScheduleProfileTests { get => objProfilesTests; set => objProfilesTests = value; }

        public DataTable PeopleProcesses { get => objPeopleProcessesList; set => objPeopleProcessesList = value; }

        public DataTable ScheduleAdditionalTests { get => objAdditionalTests; set => objAdditionalTests = value; }

        public bool UseForMultipleCandidates { get => blnUseForMultipleCandidates; set => blnUseForMultipleCandidates = value; }

        /// <summary>
        /// Besides the integral link, this toggles the tree report and, when competences are shown,
        /// the calculate button. The calculate button is enabled only when both ShowCalculateComp
        /// and value are true; otherwise it is disabled and DivShowCalculateMessage is shown. Its
        /// image follows value in every case. Because this reads hdnShowCalculateComp,
        /// ShowCalculateComp has to be assigned before this setter.
        /// </summary>
        public bool EnableIntegralReport
        {
            set
            {
                lnkIntegralReport.Enabled = value;
                if (ShowCompetences)
                {
                    if (!ShowCalculateComp)
                    {
                        DivShowCalculateMessage.Visible = true;
                        imgCalculateComp.Enabled = false;
                    }
                    else
                    {
                        DivShowCalculateMessage.Visible = false;
                        imgCalculateComp.Enabled = value;
                    }
                    // Example: value true with ShowCalculateComp false gives the normal image, a
                    // disabled button and the visible message.
                    imgCalculateComp.ImageUrl = value ? "~/Resources/CSS/images/btn_calcular_comp.png" : "~/Resources/CSS/images/btn_calcular_comp_disable.png";
                }

                imgTreeReport.Enabled = value;
                lnkIntegralReport.ImageUrl = value ? "~/Resources/CSS/images/btn_ver_reportes_integral.png" : "~/Resources/CSS/images/btn_ver_reportes_integral_disable.png";
                imgTreeReport.ImageUrl = value ? "~/Resources/CSS/images/btn_ver_reportes_arbol.png" : "~/Resources/CSS/images/btn_ver_reportes_arbol_disable.png";
            }
        }

        /// <summary>
        /// Swaps the link between its normal and _disable images. CheckModelByLevel later compares
        /// against the normal image URL, so this setter has to run before it.
        /// </summary>
        public bool EnableCompetenceReport
        {
            set
            {
                lnkCompetenceReport.Enabled = value;
                lnkCompetenceReport.ImageUrl = value ? "~/Resources/CSS/images/btn_ver_reportes_competencia2.png" : "~/Resources/CSS/images/btn_ver_reportes_competencia2_disable.png";
            }
        }

        public bool EnableCompetenceEvaluate
        {
            set
            {
                lnkCompetencesEvaluate.Enabled = value;
                lnkCompetencesEvaluate.ImageUrl = value ? "~/Resources/CSS/images/btn_ver_reportes_evaluado.png" : "~/Resources/CSS/images/btn_ver_reportes_evaluado.png";
            }
        }

        /// <summary>
        /// Server.MapPath turns these app-relative paths into physical file paths, which MailUtils
        /// receives for the logo and the HTML templates. TemplateUrlIngles is only chosen in
        /// SendMailAccountTemplate when IsBilingue is true.
        /// </summary>
        public string LogoImageURL { get { return Server.MapPath("~/Resources/Images/logo-company-london.jpg"); } }

        public string TemplateUrl { get { return Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplate.htm"); } }

        public string TemplateUrlIngles { get { return Server.MapPath("~/Resources/MailTemplates/CandidateAccountMailTemplateINGLES.htm"); } }

        /// <summary>
        /// Round-trips through hdnTestData. After SearchTestData runs, RetakeTests splits this
        /// value on '|', using part 0 as the title and part 1 as the test code, so it must then
        /// contain at least one '|'. For example, "Title|P7" gives Title and P7.
        /// </summary>
        public string TestData
        {
            get { return hdnTestData.Value; }
            set { hdnTestData.Value = value; }
        }

        /// <summary>
        /// Uses bool.Parse with no empty check, unlike the other flags here, so hdfVacancyStatusID
        /// must be filled before Page_Load or dtgTest_RowDataBound reads it.
        /// </summary>
        public bool IsActiveVacancy
        {
            get { return bool.Parse(hdfVacancyStatusID.Value); }
            set { hdfVacancyStatusID.Value = value.ToString(); }
        }

        public bool haveHistoricalCtrl
        {
            get { return blnHaveHistoricalCtrl; }
            set { blnHaveHistoricalCtrl = value; }
        }


        /// <summary>
        /// Empty-safe like EditData: an unset field means the candidate is treated as not hired.
        /// IsRejectedCandidate below follows the same rule.
        /// </summary>
        public bool IsHiredCandidate
        {
            get
            {
                return !hdfCandidateStatusID.Value.Equals(string.Empty) && bool.Parse(hdfCandidateStatusID.Value);
            }
            set { hdfCandidateStatusID.Value = value.ToString(); }
        }

        /// <summary>
        /// Reads true when the hidden field is empty, the opposite default to the other flags. A
        /// control that was never told otherwise therefore shows its save, login and calculate
        /// buttons in Page_Load and AssignedTestsBind.
        /// </summary>
        public bool IsOpenedProcess
        {
            get
            {
                if (hdnIsClosedProcess.Value.Equals(string.Empty))
                    return true;
                else
                    return bool.Parse(hdnIsClosedProcess.Value);
            }
            set { hdnIsClosedProcess.Value = value.ToString(); }
        }

        public bool IsRejectedCandidate
        {
            get
            {
                return !hdfRejectedCandidate.Value.Equals(string.Empty) && bool.Parse(hdfRejectedCandidate.Value);
            }
            set { hdfRejectedCandidate.Value = value.ToString(); }
        }

        /// <summary>
        /// Drives imgTreeReport visibility in Page_Load, together with ShowCompetences, and the
        /// visibility of dtgTest column 7 in AssignedTestsBind.
        /// </summary>
        public bool IsScoreReportVisible
        {
            get
            {
                return !hdfScoreReportVisible.Value.Equals(string.Empty) && bool.Parse(hdfScoreReportVisible.Value);
            }
            set { hdfScoreReportVisible.Value = value.ToString(); }
        }

        /// <summary>
        /// Acts only in single-candidate mode. Each report link is enabled only when value is true
        /// and its image URL is still the normal one set by EnableIntegralReport or
        /// EnableCompetenceReport, so those setters must run first. A link that already shows the
        /// _disable image stays disabled whatever value is.
        /// </summary>
        public bool CheckModelByLevel
        {
            set
            {
                if (!UseForMultipleCandidates)
                {
                    if (imgTreeReport.ImageUrl == "~/Resources/CSS/images/btn_ver_reportes_arbol.png" && value)
                        imgTreeReport.Enabled = true;
                    else
                        imgTreeReport.Enabled = false;

                    if (ShowCompetences)
                    {
                        if (lnkCompetenceReport.ImageUrl == "~/Resources/CSS/images/btn_ver_reportes_competencia2.png" && value)
                            lnkCompetenceReport.Enabled = true;
                        else
                            lnkCompetenceReport.Enabled = false;

                        // Four exclusive cases on the competence flags, checked in order. If
                        // calculation is possible but exams are not finished, the exam message
                        // shows. If exams are finished but calculation is not possible, the
                        // calculate message shows. Otherwise, without a competence grid, the
                        // no-grid message shows. With both flags true, the calculate button is
                        // enabled. When both flags are false and a grid exists, no case matches
                        // and the earlier settings stay as they were.
                        if (ShowCalculateComp && !ShowCompExamFinish)
                        {
                            DivShowCalculateMessage.Visible = false;
                            imgCalculateComp.ImageUrl = "~/Resources/CSS/images/btn_calcular_comp_disable.png";
                            imgCalculateComp.Enabled = false;
                            lnkCompetenceReport.Enabled = false;
                            lnkCompetenceReport.ImageUrl = "~/Resources/CSS/images/btn_ver_reportes_competencia2_disable.png";
                            DivShowCalculateExamMessage.Visible = true;
                            DivShowNoParrilla.Visible = false;
                        }
                        else if (!ShowCalculateComp && ShowCompExamFinish)
                        {
                            DivShowCalculateMessage.Visible = true;
                            imgCalculateComp.ImageUrl = "~/Resources/CSS/images/btn_calcular_comp_disable.png";
                            imgCalculateComp.Enabled = false;
                            lnkCompetenceReport.Enabled = false;
                            lnkCompetenceReport.ImageUrl = "~/Resources/CSS/images/btn_ver_reportes_competencia2_disable.png";
                            DivShowCalculateExamMessage.Visible = false;
                            DivShowNoParrilla.Visible = false;
                        }
                        else if (!TieneParrilladeCompetencias)
                        {
                            DivShowCalculateMessage.Visible = false;
                            imgCalculateComp.ImageUrl = "~/Resources/CSS/images/btn_calcular_comp_disable.png";
                            imgCalculateComp.Enabled = false;
                            lnkCompetenceReport.Enabled = false;
                            lnkCompetenceReport.ImageUrl = "~/Resources/CSS/images/btn_ver_reportes_competencia2_disable.png";
                            DivShowCalculateExamMessage.Visible = false;
                            DivShowNoParrilla.Visible = true;
                        }
                        else if (ShowCalculateComp && ShowCompExamFinish)
                        {
                            DivShowCalculateMessage.Visible = false;
                            imgCalculateComp.ImageUrl = "~/Resources/CSS/images/btn_calcular_comp.png";
                            imgCalculateComp.Enabled = true;
                            DivShowCalculateExamMessage.Visible = false;
                            DivShowNoParrilla.Visible = false;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Never returns null. With nothing stored under DtRetaken, it returns a new table with a
        /// single id_examen_persona column. That table is not stored, so rows added to it are kept
        /// only if the caller assigns it back, as VerifyExistingTest does.
        /// </summary>
        public DataTable RetakedTest
        {
            get
            {
                return CurrentPage.GetSessionValue("DtRetaken") != null ? (DataTable)CurrentPage.GetSessionValue("DtRetaken") : new DataTable()
                {
                    Columns =
                    {
                        "id_examen_persona"
                    }
                };
            }
            set { CurrentPage.AddSessionValue("DtRetaken", value); }
        }

        public Dictionary<string, string> CurrentModules { get { return CurrentPage.CurrentModules; } }

        /// <summary>
        /// A hidden-field flag that survives postbacks. ShowCompExamFinish and
        /// TieneParrilladeCompetencias below are plain fields that read false on each new request
        /// unless set again.
        /// </summary>
        public bool ShowCalculateComp
        {
            get { return !hdnShowCalculateComp.Value.Equals(string.Empty) && bool.Parse(hdnShowCalculateComp.Value); }
            set { hdnShowCalculateComp.Value = value.ToString(); }
        }

        public bool ShowCompExamFinish
        {
            get { return _blnHasCalcExams; }
            set { _blnHasCalcExams = value; }
        }
        public bool TieneParrilladeCompetencias
        {
            get { return _TieneParillaActiva; }
            set { _TieneParillaActiva = value; }
        }
        /// <summary>
        /// JobPositionID and OrganizationalLevelID both use int.Parse with no empty check, so their
        /// hidden fields must be filled before either is read.
        /// </summary>
        public int JobPositionID
        {
            get { return int.Parse(hdnJobPosition.Value); }
            set { hdnJobPosition.Value = value.ToString(); }
        }

        public int OrganizationalLevelID
        {
            get { return int.Parse(hdnOrgLevel.Value); }
            set { hdnOrgLevel.Value = value.ToString(); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Tells whether a test counts as already scheduled. P10 and P14 exclude each other: asking
        /// for either while the other is scheduled returns true at once. Otherwise the first row
        /// with the same id_prueba decides. Without retake checking, any match counts. With retake
        /// checking, the same exam id counts, and a different exam falls back to that row's
        /// iniciada flag. When the answer is false for a matched row, its id_examen_persona is
        /// appended to RetakedTest. When no row matches, the answer is false.
        /// </summary>
        bool VerifyExistingTest(int testID, int examID, bool verifyForRetaked)
        {
            bool blnResult = false;
            string strTestAbbreviation = objPresenter.GetAbreviatura(testID);
            if (strTestAbbreviation == "P10" ||strTestAbbreviation == "P14")
            {
                if(strTestAbbreviation == "P10" && TestScheduleSource.Select("abreviatura = 'P14'").Length > 0)
                {
                    return true;
                }else if(strTestAbbreviation == "P14" && TestScheduleSource.Select("abreviatura = 'P10'").Length > 0)
                {
                    return true;
                }
            }
                // Example: test 7 is scheduled as exam 100 and not started. A call with (7, 200,
                // true) finds the row, sees a different exam and iniciada false, so it returns
                // false and records 100 in RetakedTest.
                foreach (DataRow drTest in TestScheduleSource.Rows)
            {
                if (int.Parse(drTest["id_prueba"].ToString()) == testID)
                {
                    if (verifyForRetaked)
                    {
                        if (int.Parse(drTest["id_examen_persona"].ToString()) == examID)
                            blnResult = true;
                        else
                            blnResult = bool.Parse(drTest["iniciada"].ToString());
                    }
                    else
                    {
                        blnResult = true;
                    }

                    if (RetakedTest == null)
                    {
                        objRetakedTest = new DataTable();
                        objRetakedTest.Columns.Add("id_examen_persona");
                        objRetakedTest.Rows.Add(drTest["id_examen_persona"].ToString());
                        RetakedTest = objRetakedTest;
                    }
                    else
                    {
                        if (!blnResult)
                        {
                            objRetakedTest = RetakedTest;
                            objRetakedTest.Rows.Add(drTest["id_examen_persona"].ToString());
                            RetakedTest = objRetakedTest;
                        }
                    }
                    break;
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Sets mostrar_seleccion to false on the first row whose key equals examID; the key is
        /// id_prueba in multi-candidate mode and id_examen_persona otherwise. It then stores the
        /// copy and rebinds the grid for the current mode, where the row binders read the flag to
        /// choose the radio selection. An id with no match leaves the data unchanged but still
        /// rebinds.
        /// </summary>
        void ClearCaptureModeSelection(int examID)
        {
            int currentExamID = 0;
            DataTable objUpdateTestTable = TestScheduleSource.Copy();
            foreach (DataRow dr in objUpdateTestTable.Rows)
            {
                if (UseForMultipleCandidates)
                    currentExamID = int.Parse(dr["id_prueba"].ToString());
                else
                    currentExamID = int.Parse(dr["id_examen_persona"].ToString());
                if (currentExamID.Equals(examID))
                {
                    dr["mostrar_seleccion"] = false;
                    break;
                }
            }
            TestScheduleSource = objUpdateTestTable.Copy();
            if (UseForMultipleCandidates)
            {
                dtgProfileTests.DataSource = TestScheduleSource;
                dtgProfileTests.DataBind();
            }
            else
            {
                dtgTest.DataSource = TestScheduleSource;
                dtgTest.DataBind();
            }
        }

        /// <summary>
        /// Uses the same keying as ClearCaptureModeSelection. Deactivating also resets
        /// mostrar_seleccion to DBNull. On reactivation, dtgProfileTests_RowDataBound therefore
        /// selects the first option, and dtgTest_RowDataBound falls back on the interactive column
        /// where it has a value, or on no selection.
        /// </summary>
        void ActiveOrDeactiveExam(int examID, bool active)
        {
            int currentExamID = 0;
            DataTable objUpdateTestTable = TestScheduleSource.Copy();
            foreach (DataRow dr in objUpdateTestTable.Rows)
            {
                if (UseForMultipleCandidates)
                    currentExamID = int.Parse(dr["id_prueba"].ToString());
                else
                    currentExamID = int.Parse(dr["id_examen_persona"].ToString());
                if (currentExamID.Equals(examID))
                {
                    dr["activa"] = active;
                    if (!active)
                        dr["mostrar_seleccion"] = DBNull.Value;
                    break;
                }
            }
            TestScheduleSource = objUpdateTestTable.Copy();
            if (UseForMultipleCandidates)
            {
                dtgProfileTests.DataSource = TestScheduleSource;
                dtgProfileTests.DataBind();
            }
            else
            {
                dtgTest.DataSource = TestScheduleSource;
                dtgTest.DataBind();
            }
        }

        /// <summary>
        /// Rebuilds ddlTests from the dictionary and stores the dictionary as
        /// CurrentAdditionalTests. A non-empty dictionary goes through UIUtils.SetDictionaryInList
        /// with the Seleccione option. An empty one clears the list and leaves a single Sin pruebas
        /// item with value 0, which btnAddTest_Click ignores because it requires SelectedIndex
        /// above 0. The Update call refreshes only the dropdown's update panel on a partial
        /// postback.
        /// </summary>
        void LoadAdditionalTestsDictionary(Dictionary<string, string> dictionary)
        {
            if (dictionary.Count > 0)
                UIUtils.SetDictionaryInList(ddlTests, dictionary, SelectionOptions.Seleccione);
            else
            {
                ddlTests.Items.Clear();
                foreach (KeyValuePair<string, string> kvp in dictionary)
                {
                    ddlTests.Items.Add(new ListItem(kvp.Value, kvp.Key));
                }
                ddlTests.DataBind();
                ddlTests.Items.Insert(0, new ListItem("Sin pruebas", "0"));
            }
            CurrentAdditionalTests = dictionary;
            udpAdditionalTestsCombo.Update();
        }

        /// <summary>
        /// Removes the first row whose id_prueba equals testID and puts the test back into the add
        /// dropdown unless its id is already listed. The display text comes from nombre_estudio in
        /// single mode and from nombre_prueba in multi mode. Unlike ActiveOrDeactiveExam, this keys
        /// on id_prueba in both modes. An id with no row changes nothing, but the grid and dropdown
        /// are still reloaded.
        /// </summary>
        void DeleteExam(int testID)
        {
            DataTable objUpdateTestTable = TestScheduleSource.Copy();
            Dictionary<string, string> objAdditionalTestsDictionary = new Dictionary<string, string>();
            objAdditionalTestsDictionary = CurrentAdditionalTests;
            foreach (DataRow dr in objUpdateTestTable.Rows)
            {
                if (int.Parse(dr["id_prueba"].ToString()).Equals(testID))
                {
                    if (!objAdditionalTestsDictionary.ContainsKey(dr["id_prueba"].ToString()))
                    {
                        if (!UseForMultipleCandidates)
                            objAdditionalTestsDictionary.Add(dr["id_prueba"].ToString(), dr["nombre_estudio"].ToString());
                        else
                            objAdditionalTestsDictionary.Add(dr["id_prueba"].ToString(), dr["nombre_prueba"].ToString());
                    }
                    // The break right after Rows.Remove stops the foreach before it advances over
                    // the changed collection, which would otherwise throw
                    // InvalidOperationException.
                    objUpdateTestTable.Rows.Remove(dr);
                    break;
                }
            }
            TestScheduleSource = objUpdateTestTable.Copy();
            if (UseForMultipleCandidates)
            {
                dtgProfileTests.DataSource = TestScheduleSource;
                dtgProfileTests.DataBind();
            }
            else
            {
                dtgTest.DataSource = TestScheduleSource;
                dtgTest.DataBind();
            }
            LoadAdditionalTestsDictionary(objAdditionalTestsDictionary);
        }

        /// <summary>
        /// Finds the grid row whose hidden id equals examID (hdnTestID in dtgProfileTests,
        /// hdnExamID in dtgTest) and reads its rblCaptureMode. No selection gives null, the first
        /// item gives true and the second gives false. When no row or radio list matches, the
        /// result stays true. For example, row 12 with the second option picked returns false, and
        /// an id absent from the grid returns true.
        /// </summary>
        bool? VerifyInteractiveMode(int examID)
        {
            bool? blnResult = true;
            HiddenField hdnExamID;
            RadioButtonList rblCaptureMode;
            if (UseForMultipleCandidates)
            {
                foreach (object objRow in dtgProfileTests.Rows)
                {
                    GridViewRow gvtRow = (GridViewRow)objRow;
                    hdnExamID = (HiddenField)gvtRow.FindControl("hdnTestID");
                    if (hdnExamID != null)
                    {
                        if (hdnExamID.Value.Equals(examID.ToString()))
                        {
                            rblCaptureMode = (RadioButtonList)gvtRow.FindControl("rblCaptureMode");
                            if (rblCaptureMode != null)
                            {
                                if (rblCaptureMode.SelectedIndex == -1)
                                    blnResult = null;
                                else
                                    blnResult = rblCaptureMode.Items[0].Selected;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (object objRow in dtgTest.Rows)
                {
                    GridViewRow gvtRow = (GridViewRow)objRow;
                    hdnExamID = (HiddenField)gvtRow.FindControl("hdnExamID");
                    if (hdnExamID != null)
                    {
                        if (hdnExamID.Value.Equals(examID.ToString()))
                        {
                            rblCaptureMode = (RadioButtonList)gvtRow.FindControl("rblCaptureMode");
                            if (rblCaptureMode != null)
                            {
                                if (rblCaptureMode.SelectedIndex == -1)
                                    blnResult = null;
                                else
                                    blnResult = rblCaptureMode.Items[0].Selected;
                                break;
                            }
                        }
                    }
                }
            }
            return blnResult;
        }

        /// <summary>
        /// Reloads through the presenter. In multi-candidate mode the vacancy tests are also
        /// reloaded with argument 0, the same value rblLanguage_SelectedIndexChanged passes when
        /// rdlLanguage is not 1.
        /// </summary>
        public void ResetControl()
        {
            objPresenter.ReloadInfo();
            if (UseForMultipleCandidates)
            {
                //Recupera los examenes de la vacante
                objPresenter.ReloadAssignTest(0);
            }
        }

        /// <summary>
        /// Copies the radio choices made in the visible grid into TestScheduleSource, so that a
        /// later rebind from the table keeps them. It is called before each rebind in OnCommand and
        /// btnAddTest_Click and before the save. It does not rebind anything itself.
        /// </summary>
        void UpdateInteractiveStatus()
        {
            Label lblModeCapture;
            HiddenField hdnTestID;
            RadioButtonList rblCaptureMode;
            List<string[]> lstCandidateInfo = new List<string[]>();
            foreach (GridViewRow dtgRow in UseForMultipleCandidates ? dtgProfileTests.Rows : dtgTest.Rows)
            {
                lblModeCapture = (Label)dtgRow.FindControl("lblCaptureMode");
                if (lblModeCapture != null)
                {
                    // Rows whose lblCaptureMode is visible are skipped; dtgTest_RowDataBound shows
                    // that label for reused, started or completed tests. Rows whose template has
                    // no such label are always read.
                    if (!lblModeCapture.Visible)
                    {
                        hdnTestID = (HiddenField)dtgRow.FindControl("hdnTestID");
                        rblCaptureMode = (RadioButtonList)dtgRow.FindControl("rblCaptureMode");
                        lstCandidateInfo.Add(new string[]{
                            hdnTestID.Value,
                            rblCaptureMode.SelectedIndex == -1? string.Empty : rblCaptureMode.Items[0].Selected.ToString() });
                    }
                }
                else
                {
                    hdnTestID = (HiddenField)dtgRow.FindControl("hdnTestID");
                    rblCaptureMode = (RadioButtonList)dtgRow.FindControl("rblCaptureMode");
                    lstCandidateInfo.Add(new string[]{
                            hdnTestID.Value,
                            rblCaptureMode.SelectedIndex == -1? string.Empty : rblCaptureMode.Items[0].Selected.ToString() });
                }
            }
            DataTable objUpdateTestTable = TestScheduleSource.Copy();
            foreach (DataRow drTable in objUpdateTestTable.Rows)
            {
                foreach (string[] strCandidateInfo in lstCandidateInfo)
                {
                    // Matching compares id_prueba with the row's hdnTestID in both modes, and only
                    // the first matching entry is applied. No selection stores DBNull; otherwise
                    // the parsed first-item flag is stored. For example, test 5 with its second
                    // option chosen stores false. The target column is mostrar_seleccion in multi
                    // mode and interactive in single mode.
                    if (drTable["id_prueba"].ToString().Equals(strCandidateInfo[0]))
                    {
                        if (strCandidateInfo[1].Equals(string.Empty))
                            drTable[UseForMultipleCandidates ? "mostrar_seleccion" : "interactive"] = DBNull.Value;
                        else
                            drTable[UseForMultipleCandidates ? "mostrar_seleccion" : "interactive"] = bool.Parse(strCandidateInfo[1]);
                        break;
                    }
                }
            }
            TestScheduleSource = objUpdateTestTable.Copy();
        }

        /// <summary>
        /// Sends PersonProcessID and the report code to the report page through Session keys
        /// suffixed with the session id, because only width travels in the query string. It then
        /// registers a startup script that opens the page in a new window. For example,
        /// imgTreeReport_Click passes COMP and 99, giving a URL ending in width=99, and OnCommand's
        /// DATA_REPORT passes its argument and 600.
        /// </summary>
        void OpenDataReport(string strTest, string width)
        {
            Session["PersonProcessID" + Session.SessionID] = PersonProcessID;
            Session["CODE" + Session.SessionID] = strTest;
            string URL = "../../Reports/Interfaces/Reporte_Normalizacion.aspx?width=" + width;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ReporteDatos", "window.open('" + URL + "', 'null' , 'fullscreen=no,height=700,width=1020,channelmode=no,directories=yes,menubar=yes,scrollbars=yes,status=no,titlebar=yes,toolbar=yes');", true);
        }

        /// <summary>
        /// Replaces a scheduled test with a reused exam; a zero for either id does nothing. When
        /// VerifyExistingTest allows it, every row with that test id is dropped, not just the
        /// first. IsAdditionalTest becomes false if any dropped row was a profile test, and stays
        /// true when none matched. The filtered table is stored before SearchTestData is raised.
        /// Without a handler, the old row is already gone from Session and the grid is not rebound.
        /// </summary>
        public void RetakeTests(int testID, int examID)
        {
            if (testID != 0 && examID != 0)
            {
                if (!VerifyExistingTest(testID, examID, true))
                {
                    var IsAdditionalTest = true;
                    DataTable objUpdateTestTable = TestScheduleSource.Copy();
                    //Limpia la tabla para actualizar el estado de las pruebas que se asignarán
                    objUpdateTestTable.Rows.Clear();
                    // Enumerates the stored table while filling the cleared copy, so rows are
                    // never removed from the collection being enumerated.
                    foreach (DataRow dr in TestScheduleSource.Rows)
                    {
                        if (!(int.Parse(dr["id_prueba"].ToString()) == testID))
                        {
                            DataRow drNewRowTestRow = objUpdateTestTable.NewRow();
                            drNewRowTestRow.ItemArray = dr.ItemArray;
                            objUpdateTestTable.Rows.Add(drNewRowTestRow);
                        }
                        else
                        {
                            if (!(bool)dr["prueba_adicional"])
                            {
                                IsAdditionalTest = false;
                            }
                        }
                    }

                    TestScheduleSource = objUpdateTestTable.Copy();
                    if (SearchTestData != null)
                    {
                        SearchTestData();
                        // The object array is positional: its order and length must match the
                        // columns of the table stored by AssignedTestsBind, and the trailing
                        // labels are only comments. The row carries a null interactive value and a
                        // final true, which the binder reads as bit_retomado. dtgTest_RowDataBound
                        // therefore shows it as Reutilizado in the mode column and Por registrar
                        // in the status column.
                        TestScheduleSource.Rows.Add(new object[]{//Row's ItemArray Properties
                                true,                           //Activa
                                false,                          //Adicional
                                null,                           //Interactivo
                                "descripción",              //Datos Completos
                                "prueba",                   //Datos covencionales
                                TestData.Split('|')[0],                           //Titulo de la Prueba
                                PersonProcessID,          //Id de Proceso        
                                examID,//Id de Examen
                                string.Empty,                   //Tipo Examen
                                string.Empty,                   //¿Incompleto?
                                CurrentCompany.CompanyID,    //Compañia
                                true,                           //¿Registrada?
                                IsAdditionalTest,               //AdditionalTest
                                CurrentTestID,                   // test ID
                                true,                        //Show selection
                                DBNull.Value,                     //Nombre Prueba
                                TestData.Split('|')[1],          // Codigo Prueba
                                true                           //Retomado
                        });
                        dtgTest.DataSource = TestScheduleSource;
                        dtgTest.DataBind();
                        CurrentPage.ExecuteScriptInUpdatePanel("alert('Prueba Reutilizada, recuerde guardar los cambios para confirmar esta acción');");
                    }
                }
                else
                {
                    CurrentPage.ExecuteScriptInUpdatePanel("alert('La prueba que deseas agregar ya existe. Verifique su información.');");
                }
            }
        }

        /// <summary>
        /// Only ever hides controls: in single-candidate mode with disable true, it hides the
        /// add-test panel, the save and login buttons and the calculate controls. Passing false, or
        /// calling it in multi mode, leaves everything as it is, so it cannot show them again.
        /// </summary>
        public void DisableAll(bool disable)
        {
            if (!UseForMultipleCandidates)
            {
                if (disable)
                {
                    pnlAdditionalTestsPanel.Visible = false;
                    imgSaveProgramming.Visible = false;
                    imgAccesInt.Visible = false;
                    if (ShowCompetences)
                    {
                        imgCalculateComp.Visible = false;
                        DivShowCalculateMessage.Visible = false;

                        if (ShowCompExamFinish)
                        {
                            imgCalculateComp.Visible = false;
                            if (ShowCompetences)
                                DivShowCalculateExamMessage.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares hdnOrgLevBilingual case-insensitively with "true", so the "True" produced by
        /// bool.ToString matches. Otherwise the language selector is hidden and rdlLanguage is
        /// forced to 0, which makes IsBilingue false for later mail and protocol choices.
        /// </summary>
        public void DisplayHideLanguageControl()
        {
            if (hdnOrgLevBilingual.Value.ToLower() == "true")
            {
                FindControl("lblApplication").Visible = true;
                FindControl("rdlLanguage").Visible = true;
            }
            else
            {
                FindControl("lblApplication").Visible = false;
                FindControl("rdlLanguage").Visible = false;
                rdlLanguage.SelectedValue = "0";
            }
        }
        #endregion

        #endregion

        #region Events and Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            SecObj = new SecurityController();
            // Each of these three links gets an onclick that returns false, so clicking one
            // neither navigates nor posts back by itself.
            lnkCompetenceReport.Attributes.Add("onclick", "return false;");
            lnkCompetencesEvaluate.Attributes.Add("onclick", "return false;");
            lnkIntegralReport.Attributes.Add("onclick", "return false;");

            // A new presenter is built over this control on every request and initialized before
            // the reads below. Every later event handler in the same request uses this instance.
            objPresenter = new PsychometricProgrammingControlPresenter(this);
            objPresenter.Initialize();
            lnkCompetenceReport.Visible = ShowCompetences;
            // Runs only on first load: additional tests are loaded with 1 when rdlLanguage is 1
            // and with 0 otherwise. On postbacks the dropdown keeps its items, and
            // CurrentAdditionalTests stays in Session.
            if (!IsPostBack)
            {
                if (rdlLanguage.SelectedValue == "1")
                {
                    objPresenter.ReLoadAdditionalTests(1);
                }
                else
                {
                    objPresenter.ReLoadAdditionalTests(0);
                }
            }
            if (ShowCompetences)
            {
                lnkCompetencesEvaluate.Visible = true;
                if (SecObj.ProductLite)
                {
                    lnkCompetencesEvaluate.Visible = false;
                }
            }
            // CurrentCompany must be assigned by this point, or this line throws
            // NullReferenceException.
            ucReportSection.CompanyID = CurrentCompany.CompanyID;
            // Adds 5px bottom padding to both message divs only when the browser type contains IE
            // and the major version is 7; other browsers get an empty value.
            DivShowCalculateExamMessage.Style.Add("padding-bottom", Request.Browser.Type.Contains("IE") &&
                Request.Browser.MajorVersion == 7 ? "5px" : "");
            DivShowCalculateMessage.Style.Add("padding-bottom", Request.Browser.Type.Contains("IE") &&
                Request.Browser.MajorVersion == 7 ? "5px" : "");


            // Multi-candidate mode shows dtgProfileTests and hides the per-candidate access label,
            // the report links and the competence controls. It shows the login button only when
            // bit_generacion_estandar parses as true; bool.Parse throws if that value is null or
            // not True or False.
            if (UseForMultipleCandidates)
            {
                lblInteractiveAccess.Visible = false;
                lblInteractiveAccessText.Visible = false;
                if (bool.Parse(CurrentCompany.ConfigurationParameters["bit_generacion_estandar"]))
                    imgAccesInt.Visible = true;
                else
                    imgAccesInt.Visible = false;
                lnkIntegralReport.Visible = false;
                dtgTest.Visible = false;
                dtgProfileTests.Visible = true;
                if (ShowCompetences)
                {
                    lnkCompetenceReport.Visible = false;
                    lnkCompetencesEvaluate.Visible = false;
                    DivShowCalculateMessage.Visible = false;
                    DivShowCalculateExamMessage.Visible = false;
                    imgCalculateComp.Visible = false;
                }
                else
                {
                    imgCalculateComp.Visible = false;
                    lnkCompetenceReport.Visible = false;
                    lnkCompetencesEvaluate.Visible = false;
                }
            }
            else
            {
                dtgTest.Visible = true;
                dtgProfileTests.Visible = false;

                // While hdnWrite is empty, none of the single-candidate rules below run. With
                // write permission, the save, login and add-test controls are hidden for an
                // inactive vacancy, a hired or rejected candidate, or status 4 or 5. Without write
                // permission, DisableAll hides them instead.
                if (!hdnWrite.Value.Equals(string.Empty))
                {
                    if (EditData)
                    {
                        if (!IsActiveVacancy || IsHiredCandidate || IsRejectedCandidate || PersonStatusID == 4 || PersonStatusID == 5)
                        {
                            imgSaveProgramming.Visible = false;
                            imgAccesInt.Visible = false;
                            pnlAdditionalTestsPanel.Visible = false;
                            pnlAddTests.Visible = false;
                        }

                        if (ShowCompetences)
                        {
                            // The calculate button shows only for an open process, and its message
                            // div copies that visibility. When exams are finished, the exam
                            // message follows it as well.
                            imgCalculateComp.Visible = (IsOpenedProcess) && ShowCompetences;
                            DivShowCalculateMessage.Visible = imgCalculateComp.Visible;

                            if (ShowCompExamFinish)
                            {
                                imgCalculateComp.Visible = (IsOpenedProcess) && ShowCompetences;
                                DivShowCalculateExamMessage.Visible = imgCalculateComp.Visible;
                            }
                        }
                        else
                        {
                            imgCalculateComp.Visible = false;
                        }
                        imgAccesInt.Visible = IsOpenedProcess;
                        imgSaveProgramming.Visible = IsOpenedProcess;

                        // Statuses 4 and 5 hide the calculate, login and save buttons last,
                        // overriding the IsOpenedProcess values assigned just above.
                        if (PersonStatusID == 4 || PersonStatusID == 5)
                        {
                            if (ShowCompetences)
                                imgCalculateComp.Visible = false;
                            else
                                imgCalculateComp.Visible = false;

                            imgAccesInt.Visible = false;
                            imgSaveProgramming.Visible = false;
                        }

                    }
                    else
                    {
                        DisableAll(true);
                    }
                }
            }
            // The tree report shows only when the score report is visible and competences are
            // shown, in either mode.
            imgTreeReport.Visible = IsScoreReportVisible && ShowCompetences;
            // With competences on and VacancyID 0, a startup script shows the dDocumentts element
            // on the client.
            if (ShowCompetences && VacancyID == 0)
            {
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "ShowSections", "$('#dDocumentts').show();", true);

            }
        }

        /// <summary>
        /// Sets up each data row of the single-candidate grid: the capture-mode radio or fixed
        /// label, the status text, the protocol links, the report buttons and the choice between
        /// deactivate and delete. DBNull in activa, interactive or mostrar_seleccion reads as null.
        /// The other flags go through Convert.ToBoolean or bool.Parse and need real values. Later
        /// steps override earlier ones: P5 forcing, then inactive-row clearing, then the final
        /// lock.
        /// </summary>
        protected void dtgTest_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblModeCapture = (Label)e.Row.FindControl("lblCaptureMode");
                Label lblTest = (Label)e.Row.FindControl("lblEstatus");
                RadioButtonList rblCaptureMode = (RadioButtonList)e.Row.FindControl("rblCaptureMode");
                ImageButton imgDeactiveTest = (ImageButton)e.Row.FindControl("imgDeactiveTest");
                ImageButton imgDeleteTest = (ImageButton)e.Row.FindControl("imgDeleteTest");
                Panel pnlFileFormats = (Panel)e.Row.FindControl("pnlFileFormats");
                AjaxControlToolkit.PopupControlExtender pceButton = (AjaxControlToolkit.PopupControlExtender)e.Row.FindControl("popFileFormats");
                bool? blnIsActive = DataBinder.Eval(e.Row.DataItem, "activa") != DBNull.Value ? (bool?)DataBinder.Eval(e.Row.DataItem, "activa") : null;
                bool? blnIsInteractive = DataBinder.Eval(e.Row.DataItem, "interactive") != DBNull.Value ? (bool?)DataBinder.Eval(e.Row.DataItem, "interactive") : null;
                bool blnIsCompleted = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "completada"));
                bool blnIsStarted = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "Iniciada"));
                bool blnIsAdditionalTest = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "prueba_adicional"));
                bool blnIsRegisteredTest = Convert.ToBoolean(DataBinder.Eval(e.Row.DataItem, "prueba_registrada"));
                bool? blnShowModeSelection = DataBinder.Eval(e.Row.DataItem, "mostrar_seleccion") != DBNull.Value ? (bool?)DataBinder.Eval(e.Row.DataItem, "mostrar_seleccion") : null;
                bool blnIsRetakedTest = bool.Parse(DataBinder.Eval(e.Row.DataItem, "bit_retomado").ToString());
                string strTestAbbreviation = DataBinder.Eval(e.Row.DataItem, "abreviatura").ToString();
                string strTestName = DataBinder.Eval(e.Row.DataItem, "descripcion").ToString();

                HyperLink lnkProtocolImpression = (HyperLink)e.Row.FindControl("lnkProtocolImpression");
                HyperLink lnkProtocol = (HyperLink)e.Row.FindControl("lnkProtocol");
                HyperLink lnkQuestionnaire = (HyperLink)e.Row.FindControl("lnkQuestionnaire");
                HyperLink lnkProtocolIngles = (HyperLink)e.Row.FindControl("lnkProtocolIngles");
                HyperLink lnkQuestionnaireIngles = (HyperLink)e.Row.FindControl("lnkQuestionnaireIngles");

                CheckBox cbRequerida = (CheckBox)e.Row.FindControl("cbRequerida");
                // cbRequerida is checked for profile tests, meaning rows whose prueba_adicional is
                // false.
                cbRequerida.Checked = blnIsAdditionalTest == false;

                //Se cambió esta prueba a no disponible
                if (strTestAbbreviation == AbreviaturaPrueba.P16.ToString())
                {
                    HyperLink lnkTest = (HyperLink)e.Row.FindControl("lnkTest");
                    Label testLabel = (Label)e.Row.FindControl("lblTest");
                    lnkTest.Visible = false;
                    testLabel.Visible = true;
                    testLabel.ToolTip = "Prueba no disponible en captura manual";
                }



                // With interactive still DBNull, a reused test shows the Reutilizado label instead
                // of the radio. A row with an empty abbreviation copies the selection of the
                // control-level rblCaptureMode used when adding tests. Otherwise,
                // mostrar_seleccion null leaves no selection, true picks the first item and false
                // picks the second.
                if (!blnIsInteractive.HasValue)
                {
                    if (blnIsRetakedTest)
                    {
                        lblModeCapture.Visible = true;
                        lblModeCapture.Text = "Reutilizado";
                        rblCaptureMode.Visible = false;
                    }
                    else
                    {
                        rblCaptureMode.Visible = true;
                        lblModeCapture.Visible = false;
                        if (strTestAbbreviation.Equals(string.Empty))
                        {
                            rblCaptureMode.SelectedIndex = this.rblCaptureMode.SelectedIndex;
                        }
                        else
                        {
                            if (!blnShowModeSelection.HasValue)
                                rblCaptureMode.SelectedIndex = -1;
                            else if (blnShowModeSelection.Value)
                                rblCaptureMode.Items[0].Selected = true;
                            else
                                rblCaptureMode.Items[1].Selected = true;
                        }
                    }
                }
                else
                {
                    // With interactive set, a reused test hides the radio and labels the mode. A
                    // registered test that has started or completed shows the fixed label. A
                    // registered, unstarted test keeps the radio: it takes its choice from
                    // interactive when mostrar_seleccion is null and clears it when that flag is
                    // false. An unregistered test selects by interactive. For example, registered,
                    // unstarted, interactive true and mostrar_seleccion null selects item 0.
                    if (blnIsRetakedTest)
                    {
                        rblCaptureMode.Visible = false;
                        if (blnIsInteractive.Value)
                            lblModeCapture.Text = "Interactivo";
                        else
                            lblModeCapture.Text = "Manual";
                    }
                    else
                    {
                        if (blnIsRegisteredTest && (blnIsStarted || blnIsCompleted))
                        {
                            rblCaptureMode.Visible = false;
                            lblModeCapture.Visible = true;
                            if (blnIsInteractive.Value)
                                lblModeCapture.Text = "Interactivo";
                            else
                                lblModeCapture.Text = "Manual";
                        }
                        else if (blnIsRegisteredTest && !blnIsStarted)
                        {
                            rblCaptureMode.Visible = true;
                            lblModeCapture.Visible = false;
                            if (!blnShowModeSelection.HasValue)
                            {
                                if (blnIsInteractive.Value)
                                    rblCaptureMode.SelectedIndex = 0;
                                else
                                    rblCaptureMode.SelectedIndex = 1;
                            }
                            else
                            {
                                if (!blnShowModeSelection.Value)
                                    rblCaptureMode.SelectedIndex = -1;
                            }
                        }
                        else
                        {
                            rblCaptureMode.Visible = true;
                            lblModeCapture.Visible = false;
                            if (blnIsInteractive.Value)
                                rblCaptureMode.SelectedIndex = 0;
                            else
                                rblCaptureMode.SelectedIndex = 1;
                        }
                    }

                }


                // Status text precedence: reused without a mode gives Por registrar with the test
                // link disabled, and reused with a mode gives Reutilizado. Then Completada beats
                // Iniciada. An unstarted row with an empty abbreviation becomes a greyed Por
                // registrar. Otherwise, activa gives Sin Iniciar or Desactivada, and the text
                // stays untouched when activa is DBNull. The test link is looked up in cell 2 by
                // position.
                if (blnIsRetakedTest && !blnIsInteractive.HasValue)
                {
                    lblTest.Text = "Por registrar";
                    HyperLink lnkTest = (HyperLink)e.Row.Cells[2].FindControl("lnkTest");
                    lnkTest.Enabled = false;
                }
                else if (blnIsRetakedTest && blnIsInteractive.HasValue)
                    lblTest.Text = "Reutilizado";
                else
                {
                    if (blnIsCompleted)
                        lblTest.Text = "Completada";
                    else if (blnIsStarted)
                        lblTest.Text = "Iniciada";
                    else
                    {
                        //Handles 'Por Registrar' Tests
                        if (strTestAbbreviation.Equals(string.Empty))
                        {
                            lblTest.Text = "Por registrar";
                            lblTest.ForeColor = Color.LightGray;
                            HyperLink lnkTest = (HyperLink)e.Row.Cells[2].FindControl("lnkTest");
                            lnkTest.Enabled = false;
                        }
                        else
                        {
                            if (blnIsActive.HasValue)
                            {
                                if (blnIsActive.Value)
                                    lblTest.Text = "Sin Iniciar";
                                else
                                    lblTest.Text = "Desactivada";
                            }
                        }
                    }
                }


                // Runs only when the row template has lnkProtocolImpression. P5, P3 and an empty
                // abbreviation hide it. The listed group gets a popup with plain and _I protocol
                // and questionnaire PDFs named from UIUtils.GetTestNameByCode, so a name X gives
                // Protocolo_X.pdf and Protocolo_X_I.pdf. P1 gets the fixed CLE and CLEO protocol
                // files. Any other test gets the plain protocol, the _I protocol only when
                // IsBilingue is true, and no questionnaires.
                if (lnkProtocolImpression != null)
                {
                    string strTestNameProtocol = UIUtils.GetTestNameByCode(strTestAbbreviation);
                    if (strTestAbbreviation == AbreviaturaPrueba.P5.ToString() ||
                        strTestAbbreviation == AbreviaturaPrueba.P3.ToString() ||
                        strTestAbbreviation == string.Empty)
                        e.Row.FindControl("lnkProtocolImpression").Visible = false;
                    else if (strTestAbbreviation == AbreviaturaPrueba.P7.ToString() ||
                            strTestAbbreviation == AbreviaturaPrueba.P10.ToString() ||
                            strTestAbbreviation == AbreviaturaPrueba.P14.ToString() ||
                            strTestAbbreviation == AbreviaturaPrueba.P13.ToString() ||
                        strTestAbbreviation == AbreviaturaPrueba.P6.ToString() ||
                        strTestAbbreviation == AbreviaturaPrueba.P8.ToString() ||
                        strTestAbbreviation == AbreviaturaPrueba.P15.ToString() ||
                        strTestAbbreviation == AbreviaturaPrueba.P16.ToString())
                    {

                        // Returning false from onclick keeps the link itself from navigating,
                        // while the enabled PopupControlExtender shows pnlProtocols with the
                        // document links.
                        lnkProtocolImpression.Attributes.Add("onclick", "return false");
                        AjaxControlToolkit.PopupControlExtender pceProtocols = (AjaxControlToolkit.PopupControlExtender)e.Row.FindControl("popProtocols");
                        Panel pnlProtocolLinks = (Panel)e.Row.FindControl("pnlProtocols");
                        pceProtocols.Enabled = true;
                        pnlProtocolLinks.Visible = true;
                        lnkProtocol.NavigateUrl = "~/Resources/Docs/Protocolo_" + strTestNameProtocol + ".pdf";
                        lnkProtocolIngles.NavigateUrl = "~/Resources/Docs/Protocolo_" + strTestNameProtocol + "_I.pdf";
                        lnkProtocol.Text = "Protocolo";
                        lnkProtocolIngles.Text = "Protocolo Inglés";
                        lnkQuestionnaire.NavigateUrl = "~/Resources/Docs/Cuestionario_" + strTestNameProtocol + ".pdf";
                        lnkQuestionnaireIngles.NavigateUrl = "~/Resources/Docs/Cuestionario_" + strTestNameProtocol + "_I.pdf";
                        lnkQuestionnaire.Text = "Cuestionario";
                        lnkQuestionnaireIngles.Text = " Cuestionario Ingles";

                    }
                    else if (strTestAbbreviation == AbreviaturaPrueba.P1.ToString())
                    {
                        lnkProtocolImpression.Attributes.Add("onclick", "return false");
                        AjaxControlToolkit.PopupControlExtender pceProtocols = (AjaxControlToolkit.PopupControlExtender)e.Row.FindControl("popProtocols");
                        Panel pnlProtocolLinks = (Panel)e.Row.FindControl("pnlProtocols");
                        pceProtocols.Enabled = true;
                        pnlProtocolLinks.Visible = true;
                        lnkProtocol.NavigateUrl = "~/Resources/Docs/Protocolo_" + "CLE" + ".pdf";
                        lnkProtocolIngles.NavigateUrl = "~/Resources/Docs/Protocolo_" + "CLE" + "_I.pdf";
                        lnkProtocol.Text = "Cleaver";
                        lnkProtocolIngles.Text = "Cleaver Ingles";
                        lnkQuestionnaire.NavigateUrl = "~/Resources/Docs/Protocolo_" + "CLEO" + ".pdf";
                        lnkQuestionnaireIngles.NavigateUrl = "~/Resources/Docs/Protocolo_" + "CLEO" + "_I.pdf";
                        lnkQuestionnaire.Text = "Cleaver Operario";
                        lnkQuestionnaireIngles.Text = "Cleaver Operario Ingles";
                    }
                    else
                    {
                        lnkProtocolImpression.Attributes.Add("onclick", "return false");
                        AjaxControlToolkit.PopupControlExtender pceProtocols = (AjaxControlToolkit.PopupControlExtender)e.Row.FindControl("popProtocols");
                        Panel pnlProtocolLinks = (Panel)e.Row.FindControl("pnlProtocols");
                        pceProtocols.Enabled = true;
                        pnlProtocolLinks.Visible = true;
                        lnkProtocol.NavigateUrl = "~/Resources/Docs/Protocolo_" + strTestNameProtocol + ".pdf";
                        lnkProtocol.Text = "Protocolo";
                        
                        if(IsBilingue)
                        {
                            lnkProtocolIngles.NavigateUrl = "~/Resources/Docs/Protocolo_" + strTestNameProtocol + "_I.pdf";
                            lnkProtocolIngles.Text = "Protocolo Inglés";
                        }else
                            lnkProtocolIngles.Visible = false;
                       
                        lnkQuestionnaire.Visible = false;
                        lnkQuestionnaireIngles.Visible = false;
                    }
                }
                // The report image and the data-report link stay visible only for completed tests.
                if (blnIsCompleted != true)
                    e.Row.FindControl("imgReport").Visible = false;
                if (blnIsCompleted != true)
                    e.Row.FindControl("lnkDataReport").Visible = false;

                // P5 is always forced to the second option and locked, overriding the choice made
                // above. The inactive-row block below can still clear it to no selection.
                if (strTestAbbreviation.Equals(AbreviaturaPrueba.P5.ToString()))
                {
                    rblCaptureMode.SelectedIndex = 1;
                    rblCaptureMode.Enabled = false;
                }

                // && binds tighter than ||, so delete is offered for an additional test that is
                // neither started nor completed, or for any reused test. For example, a profile
                // test that is not completed and has a DBNull interactive value gets deactivate,
                // while a completed profile test gets neither button.
                if (blnIsAdditionalTest && !blnIsCompleted && !blnIsStarted || blnIsRetakedTest)
                {
                    imgDeactiveTest.Visible = false;
                    imgDeleteTest.Visible = true;
                }
                else if (!blnIsAdditionalTest && !blnIsCompleted && !blnIsInteractive.HasValue)
                {
                    imgDeactiveTest.Visible = true;
                    imgDeleteTest.Visible = false;
                }
                else if (!blnIsAdditionalTest && !blnIsCompleted && !blnIsStarted)
                {
                    imgDeactiveTest.Visible = true;
                    imgDeleteTest.Visible = false;
                }
                else
                {
                    imgDeactiveTest.Visible = false;
                    imgDeleteTest.Visible = false;
                }
                // The activation button's image, tooltip and command follow activa. An inactive
                // test that is not completed also has cells 1 and 2 and the radio disabled, and
                // its selection cleared.
                if (imgDeactiveTest != null)
                {
                    if (blnIsActive.HasValue)
                    {
                        if (blnIsActive.Value)
                        {
                            imgDeactiveTest.ImageUrl = "~/Resources/Images/element-active.png";
                            imgDeactiveTest.ToolTip = "Desactivar prueba";
                            imgDeactiveTest.CommandName = DEACTIVE_EXAM;
                        }
                        else
                        {
                            imgDeactiveTest.ImageUrl = "~/Resources/Images/element-inactive.png";
                            imgDeactiveTest.ToolTip = "Activar prueba";
                            imgDeactiveTest.CommandName = ACTIVE_EXAM;
                            if (!blnIsCompleted)
                            {
                                e.Row.Cells[1].Enabled = false;
                                e.Row.Cells[2].Enabled = false;
                                rblCaptureMode.Enabled = false;
                                rblCaptureMode.SelectedIndex = -1;
                            }
                        }
                    }
                }
                // Final lock for an inactive vacancy, a hired or rejected candidate, a process
                // that is not open, or status 5. The radio and both buttons are disabled whatever
                // was decided above.
                if (!IsActiveVacancy || IsHiredCandidate || IsRejectedCandidate || !IsOpenedProcess || PersonStatusID == 5)
                {
                    rblCaptureMode.Enabled = false;
                    imgDeactiveTest.Enabled = false;
                    imgDeleteTest.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Index 0 is the placeholder, so only a real test proceeds. VerifyExistingTest is called
        /// without retake checking, so any scheduled row with the same id, or the P10/P14 pairing,
        /// blocks the add. Current radio choices are saved into the table first, because the grid
        /// is rebound from it right after.
        /// </summary>
        protected void btnAddTest_Click(object sender, EventArgs e)
        {
            if (ddlTests.SelectedIndex > 0)
            {
                //Validar existencia de la prueba y que no haya sido retomada, si fué retomada y no ha sido iniciada puede gregarse
                if (!VerifyExistingTest(int.Parse(ddlTests.SelectedValue), 0, false))
                {

                    UpdateInteractiveStatus();
                    if (UseForMultipleCandidates)
                    {
                        // libName is the second space-separated word of the item text; item text
                        // without a space throws IndexOutOfRangeException. For example, "P7 Name"
                        // gives Name.
                        var libName = ddlTests.SelectedItem.Text.Split(' ')[1];
                        // The array is positional and must match the column order of the
                        // multi-candidate table stored by AssignedTestsBind. The interactive value
                        // comes from the control-level rblCaptureMode, not from a grid row.
                        TestScheduleSource.Rows.Add(new object[]{//Row's ItemArray Properties
                                ddlTests.SelectedValue,         //Id Prueba
                                libName,//Nombre Prueba
                                ddlTests.SelectedItem.Text,                 //Nombre estudio
                                true,                           //Activa
                                rblCaptureMode.Items[0].Selected,//Interactivo
                                true//PruebaRequerida
                        });
                        dtgProfileTests.DataSource = TestScheduleSource;
                        dtgProfileTests.DataBind();
                    }
                    else
                    {
                        var libName = ddlTests.SelectedItem.Text.Split(' ')[1];
                        // The same positional rule applies to the single-candidate table: values
                        // map only by order, and the trailing labels are comments.
                        TestScheduleSource.Rows.Add(new object[]{//Row's ItemArray Properties
                                false,                          //Activa
                                true,                           //Adicional
                                rblCaptureMode.Items[0].Selected,//Interactivo
                                ddlTests.SelectedItem.Text,                 //Datos Completos
                                string.Empty,                   //Datos covencionales
                                string.Empty,                   //Titulo de la Prueba
                                PersonProcessID,          //Id de Proceso        
                                0,                      //Id de Examen
                                string.Empty,                   //Tipo Examen
                                string.Empty,                   //¿Incompleto?
                                CurrentCompany.CompanyID,    //Compañia
                                false,                          //¿Registrada?
                                true,                            //Mostrar selección
                                ddlTests.SelectedValue,           //ID prueba
                                false,                          //retomada
                                true,                           //Mostrar selección
                                ddlTests.SelectedItem.Text,                 //Nombre Prueba
                                false                           // Codigo Prueba
                        
                        });
                        dtgTest.DataSource = TestScheduleSource;
                        dtgTest.DataBind();
                    }
                    // The added test is removed from CurrentAdditionalTests and the dropdown is
                    // reloaded, so the test cannot be picked twice; DeleteExam puts it back.
                    var objUpdatedDictionary = new Dictionary<string, string>();
                    objUpdatedDictionary = CurrentAdditionalTests;
                    objUpdatedDictionary.Remove(ddlTests.SelectedValue);
                    LoadAdditionalTestsDictionary(objUpdatedDictionary);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "scrShowMessageInUpdatePanel",
                        "alert('La prueba que desea agregar ya existe. Verifique su información.')", true);
                }
            }
        }

        /// <summary>
        /// Radio choices are saved into the table before any command rebinds the grid. The three
        /// exam commands parse their argument as an int, so it must be numeric. For ACTIVE_EXAM and
        /// DEACTIVE_EXAM it must be the id_prueba in multi mode and the id_examen_persona in single
        /// mode, while DELETE_EXAM always uses id_prueba. DATA_REPORT passes the raw string as the
        /// report code. Any other name does nothing beyond the status update.
        /// </summary>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            UpdateInteractiveStatus();
            switch (e.CommandName)
            {
                case (ACTIVE_EXAM):
                    ActiveOrDeactiveExam(int.Parse(e.CommandArgument.ToString()), true);
                    break;

                case (DEACTIVE_EXAM):
                    ActiveOrDeactiveExam(int.Parse(e.CommandArgument.ToString()), false);
                    break;

                case (DELETE_EXAM):
                    DeleteExam(int.Parse(e.CommandArgument.ToString()));
                    break;

                case (DATA_REPORT):
                    OpenDataReport(e.CommandArgument.ToString(), "600");
                    break;
            }
        }

        /// <summary>
        /// Multi mode always sends the login, because haveInteractiveTest stays true. In single
        /// mode the credentials modal opens only when the candidate has no interactive test and
        /// bit_generacion_estandar is false; otherwise logins are generated directly. The
        /// $.unblockUI script is registered in every case.
        /// </summary>
        protected void imgAccesInt_Click(object sender, ImageClickEventArgs e)
        {
            bool haveInteractiveTest = true;
            if (!UseForMultipleCandidates)
                haveInteractiveTest = objPresenter.VerifyHasInteractive();

            //Metrica
            bool standarGeneration = Convert.ToBoolean(CurrentPage.CurrentCompanyConfiguration.ConfigurationParameters["bit_generacion_estandar"]);

            if (!haveInteractiveTest && !standarGeneration && !UseForMultipleCandidates)
            {
                modCredentials.Show();
                udp.Update();
            }
            else
            {
                SendLogin();
            }
            ScriptManager.RegisterStartupScript(Page, GetType(), "MensajeUnblock", "$.unblockUI();", true);
        }


        /// <summary>
        /// Does nothing without a GenerateLogin handler. In multi mode the selected people
        /// processes are read from Session before the event, so the handler sees them through
        /// PeopleProcesses. In single mode the label changes from SIN GENERAR to GENERADO on the
        /// first generation, and a different alert marks a resend.
        /// </summary>
        protected void SendLogin()
        {
            if (GenerateLogin != null)
            {
                if (UseForMultipleCandidates)
                    PeopleProcesses = (DataTable)Session["PEOPLE_PROCESSES_IDS_" + Session.SessionID];
                GenerateLogin();

                if (!UseForMultipleCandidates)
                {
                    if (lblInteractiveAccess.Text.Equals("SIN GENERAR"))
                    {
                        lblInteractiveAccess.Text = "GENERADO";
                        ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('La cuenta de acceso ha sido generada.');", true);
                    }
                    else
                        ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Los datos de la cuenta de acceso han sido reenviados.');", true);
                }
                modalMessage.Hide();
            }
        }

        /// <summary>
        /// Splits the argument on '|' and chooses the language by part count: two parts use the
        /// second, six parts use the sixth, and any other count uses E. For example, "pdf|I"
        /// requests format pdf in I. PDF requests register a script calling OpenReport on the
        /// client. Other formats call Response.Redirect, which ends processing of the current page.
        /// </summary>
        protected void Report_RowCommand(object sender, CommandEventArgs e)
        {
            string cmdName = e.CommandName;
            string[] cmdArgs = e.CommandArgument.ToString().Split('|');
            var cmdLng = cmdArgs.Length == 2 ? cmdArgs[1] : cmdArgs.Length == 6 ? cmdArgs[5] : "E";
            switch (cmdName)
            {
                case ("INT"):
                    if ((cmdArgs[0].Equals("pdf")))
                    {
                        var BrowserCurInt = HttpContext.Current.Request.Browser;
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "JScript",//tipo
                        "OpenReport('../../Reportes/ghReporteIntegral.ashx?TR=INT&PP=" + PersonProcessID.ToString() + "&formato=" + cmdArgs[0] + "&lng=" + cmdLng + "')", true);
                    }
                    else
                    {
                        Response.Redirect("~/Reportes/ghReporteIntegral.ashx?TR=INT&PP=" + PersonProcessID.ToString() + "&formato=" + cmdArgs[0] + "&lng=" + cmdLng + "");
                    }
                    break;
                // COMPI, like COMPE below, adds ucReportSection.arraySections as the section
                // parameter and takes the format from part 0.
                case ("COMPI"):
                    if ((cmdArgs[0].Equals("pdf")))
                    {
                        var BrowserCurInt = HttpContext.Current.Request.Browser;
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "JScript",//tipo
                        "OpenReport('../../Reportes/ghReportes.ashx?TR=" + ReportsType.COMPI.ToString() +
                        "&PP=" + PersonProcessID.ToString() +
                        "&section=" + ucReportSection.arraySections +
                        "&formato=" + cmdArgs[0] +
                        "&lng=" + cmdLng + "')", true);

                    }
                    else
                    {
                        Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + ReportsType.COMPI.ToString() +
                            "&PP=" + PersonProcessID.ToString() +
                            "&section=" + ucReportSection.arraySections +
                            "&formato=" + cmdArgs[0] +
                            "&lng=" + cmdLng + "");
                    }
                    break;

                // Psi_Ind expects at least five parts: part 0 is the report type TR, part 1 the
                // IDE value and part 4 the format. A six-part argument also takes its language
                // from part 5.
                case ("Psi_Ind"):
                    if ((cmdArgs[4].Equals("pdf")))
                    {
                        var BrowserCurInt1 = HttpContext.Current.Request.Browser;
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "JScript",//tipo
                        "OpenReport('../../Reportes/ghReportes.ashx?TR=" + cmdArgs[0].ToString() +
                        "&PP=" + PersonProcessID.ToString() +
                        "&IDE=" + cmdArgs[1].ToString() +
                        "&formato=" + cmdArgs[4] +
                        "&lng=" + cmdLng + "')", true);

                    }
                    else
                    {
                        Response.Redirect("~/Reportes/ghReportes.ashx?TR=" + cmdArgs[0].ToString() +
                            "&PP=" + PersonProcessID.ToString() +
                            "&IDE=" + cmdArgs[1].ToString() +
                            "&formato=" + cmdArgs[4] +
                            "&lng=" + cmdLng + "");
                    }
                    break;

                case ("COMPE"):
                    if (cmdArgs[0].Equals("pdf"))
                    {
                        // Outside the cloud setting the script path is prefixed with ../.., like
                        // the other OpenReport paths. With IsCloud true it starts at /Reportes
                        // from the site root.
                        var CurrentBrowser = HttpContext.Current.Request.Browser;
                        var urlReportEva = string.Empty;
                        if (!CurrentPage.IsCloud)
                            urlReportEva = "../..";
                        ScriptManager.RegisterStartupScript(Page, Page.GetType(), "JScript",
                            "OpenReport('" + urlReportEva + "/Reportes/ghEvaluate.ashx?PP=" + PersonProcessID.ToString() +
                            "&section=" + ucReportSection.arraySections + "&formato=pdf&lng=" + cmdLng + "');", true);
                    }
                    else
                    {
                        Response.Redirect("~/Reportes/ghEvaluate.ashx?PP=" + PersonProcessID.ToString() +
                            "&section=" + ucReportSection.arraySections +
                            "&formato=" + cmdArgs[0] + "&lng=" + cmdLng + "");
                    }
                    break;

            }
        }

        /// <summary>
        /// Opens the data report with code COMP at width 99 and unconditionally enables both
        /// competence links with their normal images.
        /// </summary>
        protected void imgTreeReport_Click(object sender, ImageClickEventArgs e)
        {
            OpenDataReport("COMP", "99");
            lnkCompetenceReport.Enabled = true;
            lnkCompetenceReport.ImageUrl = "~/Resources/CSS/images/btn_ver_reportes_competencia2.png";
            lnkCompetencesEvaluate.Enabled = true;
            lnkCompetencesEvaluate.ImageUrl = "~/Resources/CSS/images/btn_ver_reportes_evaluado.png";
        }

        /// <summary>
        /// Calculation runs first, then HasResultCompetences decides. With results, the competence
        /// links are enabled, the CSV export is written and, when the historical flag is set, a
        /// client script refreshes that control. Without results, an alert is shown and the links
        /// are left as they were.
        /// </summary>
        protected void imgCalculateComp_Click(object sender, ImageClickEventArgs e)
        {
            objPresenter.CalculateCompetences(PersonProcessID);
            modalMessage.Hide();
            bool blnHasResult = objPresenter.HasResultCompetences(PersonProcessID);
            if (blnHasResult)
            {
                lnkCompetenceReport.Enabled = true;
                lnkCompetenceReport.ImageUrl = "~/Resources/CSS/images/btn_ver_reportes_competencia2.png";
                lnkCompetencesEvaluate.Enabled = true;
                lnkCompetencesEvaluate.ImageUrl = "~/Resources/CSS/images/btn_ver_reportes_evaluado.png";
                GeneraCSV();
                if (blnHaveHistoricalCtrl || haveHistoricalCtrl)
                    ScriptManager.RegisterStartupScript(Page, GetType(), "updCtrlhistorical", "updCtrlhistorical();", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "updCtrlhistorical12", "alert('No es posible calcular competencias. Revise las pruebas contestadas y la bateria requerida para el perfil.');", true);
            }

        }

        /// <summary>
        /// The DIR_CSV setting is decrypted by the presenter, and the result false disables the
        /// export. The path is concatenated directly with the file name, so the decrypted value
        /// must end with a directory separator. Each result row becomes one '|'-separated line of
        /// its first four columns, written in UTF-8.
        /// </summary>
        public void GeneraCSV()
        {
            //Ruta donde guardar los archivos CSV
            string path = objPresenter.Decrpyt(System.Web.Configuration.WebConfigurationManager.AppSettings["DIR_CSV"].ToString());
            if (path != "false")
            {
                //Nombre del archivo= Llave+FechaActual          
                DataTable objDatosCsv = objPresenter.GetCompetencesByPersonProcessID(PersonProcessID);
                // The file name is the first cell of the first row, an underscore, the current
                // day, month and four-digit year, then .csv. For example, key 17 gives a name
                // starting 17_. An empty result throws at Rows[0].
                string strFileName = objDatosCsv.Rows[0][0] + "_" + System.DateTime.Now.ToString("ddMMyyyy") + ".csv";
                //Borra el archivo si exite previo a la creación
                System.IO.File.Delete(path + strFileName);
                // Deleting the file first means Append always starts from an empty file, so a
                // second run on the same day replaces the earlier export instead of extending it.
                System.IO.FileStream objCsvFileStream = new System.IO.FileStream(path + strFileName, System.IO.FileMode.Append);
                System.IO.StreamWriter objFileBuilder = new System.IO.StreamWriter(objCsvFileStream, System.Text.Encoding.UTF8);
                //Crear la linea del contenido
                string strLinea = "";
                //Crear el contenido sacando información del objeto de BD
                foreach (DataRow drCsv in objDatosCsv.Rows)
                {
                    strLinea = drCsv[0] + "|" + drCsv[1] + "|" + drCsv[2] + "|" + drCsv[3];
                    objFileBuilder.WriteLine(strLinea.ToString());
                }
                //Escribir en el archivo en Disco duro(Path)
                objFileBuilder.Close();
            }
        }

        /// <summary>
        /// Does nothing without a SaveProgramming handler. Radio choices are first folded into
        /// TestScheduleSource. Each row then goes into ScheduleProfileTests or
        /// ScheduleAdditionalTests, both built with the same seven columns, before the event is
        /// raised. Afterwards, single mode recalculates a reused P1 test, raises DeleteRetaken and
        /// reloads. Both modes then show the confirmation and initialize the presenter again.
        /// </summary>
        protected void imgSaveProgramming_Click(object sender, ImageClickEventArgs e)
        {
            if (SaveProgramming != null)
            {
                bool? blnIsInteractive = null;
                DataTable objProfile = new DataTable();
                objProfile.Columns.Add("register_id");
                objProfile.Columns.Add("deactive_exam");
                objProfile.Columns.Add("interactive_mode");
                objProfile.Columns.Add("registered_exam");
                objProfile.Columns.Add("active_exam");
                objProfile.Columns.Add("retaked_exam");
                objProfile.Columns.Add("exam_id");
                UpdateInteractiveStatus();

                ScheduleProfileTests = objProfile.Copy();
                ScheduleAdditionalTests = objProfile.Copy();
                foreach (DataRow drTestToUpdate in TestScheduleSource.Rows)
                {
                    // Multi mode puts every row into the profile table, keyed by id_prueba, and
                    // reads the mode straight from the grid; no selection stays null.
                    if (UseForMultipleCandidates)
                    {
                        blnIsInteractive = VerifyInteractiveMode(int.Parse(drTestToUpdate["id_prueba"].ToString()));

                        DataRow drProfileTests = ScheduleProfileTests.NewRow();
                        drProfileTests[0] = drTestToUpdate["id_prueba"].ToString();
                        drProfileTests[1] = string.Empty;
                        drProfileTests[2] = !blnIsInteractive.HasValue ? blnIsInteractive : blnIsInteractive.Value;
                        drProfileTests[3] = string.Empty;
                        drProfileTests[4] = drTestToUpdate["activa"];
                        ScheduleProfileTests.Rows.Add(drProfileTests);
                    }
                    else
                    {
                        

                        // Single mode sends unstarted profile tests to the profile table, keyed by
                        // id_examen_persona. Started profile tests and all additional tests go to
                        // the additional table, keyed by id_prueba, with their flags copied as
                        // text. For an unstarted row whose mostrar_seleccion holds a value, the
                        // mode is written as null; the grid radio is read only when that column is
                        // DBNull.
                        if (!bool.Parse(drTestToUpdate["prueba_adicional"].ToString()))
                        {
                            if (!bool.Parse(drTestToUpdate["Iniciada"].ToString()))
                            {
                                if (!bool.Parse(drTestToUpdate["prueba_adicional"].ToString()))
                                {
                                    if (drTestToUpdate["mostrar_seleccion"] != DBNull.Value)
                                        blnIsInteractive = null;
                                    else
                                        blnIsInteractive = VerifyInteractiveMode(int.Parse(drTestToUpdate["id_examen_persona"].ToString()));
                                    DataRow drProfileTests = ScheduleProfileTests.NewRow();
                                    drProfileTests[0] = drTestToUpdate["id_examen_persona"].ToString();
                                    drProfileTests[1] = string.Empty;
                                    if (!blnIsInteractive.HasValue)
                                        drProfileTests[2] = blnIsInteractive;
                                    else
                                        drProfileTests[2] = blnIsInteractive.Value;
                                    drProfileTests[3] = string.Empty;
                                    drProfileTests[4] = drTestToUpdate["activa"];
                                    drProfileTests[5] = drTestToUpdate["bit_retomado"];
                                    drProfileTests[6] = drTestToUpdate["id_examen_persona"];
                                    ScheduleProfileTests.Rows.Add(drProfileTests);
                                }
                            }
                            else
                            {
                                blnIsInteractive = VerifyInteractiveMode(int.Parse(drTestToUpdate["id_prueba"].ToString()));
                                DataRow drAdditionalTests = ScheduleAdditionalTests.NewRow();
                                drAdditionalTests[0] = drTestToUpdate["id_prueba"].ToString();
                                drAdditionalTests[1] = drTestToUpdate["mostrar_seleccion"].ToString();
                                drAdditionalTests[2] = drTestToUpdate["interactive"].ToString();
                                drAdditionalTests[3] = drTestToUpdate["prueba_registrada"].ToString();
                                drAdditionalTests[5] = drTestToUpdate["bit_retomado"].ToString();
                                drAdditionalTests[6] = drTestToUpdate["id_examen_persona"].ToString();

                                ScheduleAdditionalTests.Rows.Add(drAdditionalTests);
                            }

                        }
                        else
                        {
                            blnIsInteractive = VerifyInteractiveMode(int.Parse(drTestToUpdate["id_prueba"].ToString()));
                            DataRow drAdditionalTests = ScheduleAdditionalTests.NewRow();
                            drAdditionalTests[0] = drTestToUpdate["id_prueba"].ToString();
                            drAdditionalTests[1] = drTestToUpdate["mostrar_seleccion"].ToString();
                            drAdditionalTests[2] = drTestToUpdate["interactive"].ToString();
                            drAdditionalTests[3] = drTestToUpdate["prueba_registrada"].ToString();
                            drAdditionalTests[5] = drTestToUpdate["bit_retomado"].ToString();
                            drAdditionalTests[6] = drTestToUpdate["id_examen_persona"].ToString();
                            ScheduleAdditionalTests.Rows.Add(drAdditionalTests);
                        }
                    }
                }

                if (UseForMultipleCandidates)
                    PeopleProcesses = (DataTable)Session["PEOPLE_PROCESSES_IDS_" + Session.SessionID];
                SaveProgramming();

                if (!UseForMultipleCandidates)
                {
                    //calcular cleaver si se retomo
                    if (TestScheduleSource.Select("abreviatura = 'P1' AND bit_retomado = 1").Length > 0)
                    {
                        // Only the first P1 row marked as retaken is recalculated, using its
                        // id_examen_persona.
                        int intIDPersonProcess = int.Parse(TestScheduleSource.Select("abreviatura = 'P1' AND bit_retomado = 1")[0]["id_examen_persona"].ToString());
                        objPresenter.CalculateCleaverProcess(intIDPersonProcess);
                    }
                    // RetakedTest is cleared only when a DeleteRetaken handler exists, after it
                    // has run, and the assigned tests are then reloaded through the presenter.
                    if (DeleteRetaken != null)
                    {
                        DeleteRetaken();
                        RetakedTest = null;
                        //Actualiza pruebas asignadas
                        objPresenter.ReloadInfo();
                    }
                }

                lblAlertMessage.Text = "La información ha sido actualizada.";
                mpeMessage.Show();

                // The presenter is initialized a second time in this request, after the save.
                // Single mode also registers RefreshHistoricControl on the client.
                objPresenter.Initialize();
                modalMessage.Hide();
                if (!UseForMultipleCandidates)
                    ScriptManager.RegisterStartupScript(Page, GetType(), "Actualizar", "RefreshHistoricControl();", true);
            }
        }

        /// <summary>
        /// Multi-candidate counterpart of dtgTest_RowDataBound. activa and prueba_adicional are
        /// cast directly to bool, so DBNull in either throws. Additional tests offer delete and
        /// profile tests offer deactivate. Unlike dtgTest, a DBNull mostrar_seleccion selects the
        /// first option. True selects the first option except for P5, which gets the second, and
        /// false selects the second.
        /// </summary>
        protected void dtgProfileTests_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                RadioButtonList rblCaptureMode = (RadioButtonList)e.Row.FindControl("rblCaptureMode");
                ImageButton imgDeactiveTest = (ImageButton)e.Row.FindControl("imgDeactiveTest");
                ImageButton imgDeleteTest = (ImageButton)e.Row.FindControl("imgDeleteTest");
                Panel pnlFileFormats = (Panel)e.Row.FindControl("pnlFileFormats");
                AjaxControlToolkit.PopupControlExtender pceButton = (AjaxControlToolkit.PopupControlExtender)e.Row.FindControl("popFileFormats");
                bool blnIsActive = (bool)DataBinder.Eval(e.Row.DataItem, "activa");
                bool blnIsAdditionalTest = (bool)DataBinder.Eval(e.Row.DataItem, "prueba_adicional");
                bool? blnShowModeSelection = DataBinder.Eval(e.Row.DataItem, "mostrar_seleccion") != DBNull.Value ? (bool?)DataBinder.Eval(e.Row.DataItem, "mostrar_seleccion") : null;

                string strTestAbbreviation = DataBinder.Eval(e.Row.DataItem, "abreviatura").ToString(); ;
                HyperLink lnkProtocolImpression = (HyperLink)e.Row.FindControl("lnkProtocolImpression");
                HyperLink lnkProtocol = (HyperLink)e.Row.FindControl("lnkProtocol");
                HyperLink lnkQuestionnaire = (HyperLink)e.Row.FindControl("lnkQuestionnaire");
                if (blnIsAdditionalTest)
                {
                    imgDeactiveTest.Visible = false;
                    imgDeleteTest.Visible = true;
                }
                else
                {
                    imgDeactiveTest.Visible = true;
                    imgDeleteTest.Visible = false;
                }
                if (!blnShowModeSelection.HasValue)
                    rblCaptureMode.SelectedIndex = 0;
                else
                {
                    if (blnShowModeSelection.Value)
                    {
                        if (strTestAbbreviation.Equals(AbreviaturaPrueba.P5.ToString()))
                            rblCaptureMode.SelectedIndex = 1;
                        else
                            rblCaptureMode.SelectedIndex = 0;
                    }
                    else
                        rblCaptureMode.SelectedIndex = 1;
                }

                // P5, P3, BTA, IA and empty abbreviations hide the link. P7, P10, P6 and P8 get
                // the popup with protocol and questionnaire PDFs. Any other test links straight to
                // a protocol PDF named by GetTestNameByCode, or by the abbreviation when that name
                // is empty; an abbreviation X with no known name links to Protocolo_X.pdf.
                if (lnkProtocolImpression != null)
                {
                    string strTestName = UIUtils.GetTestNameByCode(strTestAbbreviation);
                    if (strTestAbbreviation == AbreviaturaPrueba.P5.ToString() ||
                        strTestAbbreviation == AbreviaturaPrueba.P3.ToString() || strTestAbbreviation == string.Empty || strTestAbbreviation == "BTA" || strTestAbbreviation == "IA")
                        e.Row.FindControl("lnkProtocolImpression").Visible = false;
                    else if (strTestAbbreviation == AbreviaturaPrueba.P7.ToString() || strTestAbbreviation == AbreviaturaPrueba.P10.ToString() ||
                        strTestAbbreviation == AbreviaturaPrueba.P6.ToString() || strTestAbbreviation == AbreviaturaPrueba.P8.ToString())
                    {
                        lnkProtocolImpression.Attributes.Add("onclick", "return false");
                        AjaxControlToolkit.PopupControlExtender pceProtocols = (AjaxControlToolkit.PopupControlExtender)e.Row.FindControl("popProtocols");
                        Panel pnlProtocolLinks = (Panel)e.Row.FindControl("pnlProtocols");
                        pceProtocols.Enabled = true;
                        pnlProtocolLinks.Visible = true;
                        lnkProtocol.NavigateUrl = "~/Resources/Docs/Protocolo_" + strTestName + ".pdf";
                        lnkQuestionnaire.NavigateUrl = "~/Resources/Docs/Cuestionario_" + strTestName + ".pdf";

                    }
                    else
                    {
                        var strTestRoute = strTestName == string.Empty ? strTestAbbreviation : strTestName;
                        lnkProtocolImpression.NavigateUrl = "~/Resources/Docs/Protocolo_" + strTestRoute + ".pdf";
                    }
                }

                // Inactive rows always disable cells 1 and 2 and clear the radio, even when the
                // test is completed. The P5 block below then reselects the second option only for
                // active rows.
                ImageButton activationButton = (ImageButton)e.Row.FindControl("imgDeactiveTest");
                if (activationButton != null)
                {
                    if (blnIsActive)
                    {
                        activationButton.ImageUrl = "~/Resources/Images/element-active.png";
                        activationButton.ToolTip = "Desactivar prueba";
                        activationButton.CommandName = DEACTIVE_EXAM;
                    }
                    else
                    {
                        activationButton.ImageUrl = "~/Resources/Images/element-inactive.png";
                        activationButton.ToolTip = "Activar prueba";
                        activationButton.CommandName = ACTIVE_EXAM;
                        e.Row.Cells[1].Enabled = false;
                        e.Row.Cells[2].Enabled = false;
                        rblCaptureMode.Enabled = false;
                        rblCaptureMode.SelectedIndex = -1;
                    }
                }

                if (strTestAbbreviation.Equals(AbreviaturaPrueba.P5.ToString()))
                {
                    rblCaptureMode.Enabled = false;
                    if (blnIsActive)
                        rblCaptureMode.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// Blanks both credential boxes and refreshes the udp panel.
        /// </summary>
        protected void btnCancelar_Clic(object sender, EventArgs e)
        {
            txbPassword.Text = "";
            txbUser.Text = "";
            udp.Update();
        }

        /// <summary>
        /// Checks the entered user name through the presenter. A new name goes on to generate the
        /// interactive login; an existing one shows an alert and reopens modCredentials so another
        /// name can be entered.
        /// </summary>
        protected void btnContinuar_Clic(object sender, EventArgs e)
        {
            if (!objPresenter.ValidateExistingUser())
                objPresenter.GenerateLoginInteractive();
            else
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('El usuario ingresado ya existe. Favor de ingresar un usuario diferente.');", true);
                modCredentials.Show();
            }
        }

        /// <summary>
        /// CurrentCompany is refreshed from the page before reloading, since its backing field is a
        /// plain per-request field. Choosing 1 reloads both the assigned and the additional tests
        /// with 1; any other value reloads them with 0, each after its own alert.
        /// </summary>
        protected void rblLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurrentCompany = CurrentPage.CurrentCompanyConfiguration;
            if (rdlLanguage.SelectedValue == "1")
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Se eliminarán las pruebas no disponibles en inglés.');", true);
                objPresenter.ReloadAssignTest(1);
                objPresenter.ReLoadAdditionalTests(1);
            }
            else
            {
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Se incluirán todas las pruebas disponibles en español.');", true);
                objPresenter.ReloadAssignTest(0);
                objPresenter.ReLoadAdditionalTests(0);
            }
            udp.Update();
        }
        #endregion

        /// <summary>
        /// Copies the chosen value into hdnTestSelectedforAdd, while btnAddTest_Click reads
        /// ddlTests directly.
        /// </summary>
        protected void ddlTests_SelectedIndexChanged(object sender, EventArgs e)
        {
            hdnTestSelectedforAdd.Value = ddlTests.SelectedValue.ToString();
        }
        #region Interface Members


        /// <summary>
        /// Casts the data to DataTable, which throws for any other type, and works on a copy. The
        /// copy is bound to the grid for the current mode, and a further copy is stored as
        /// TestScheduleSource, so later edits never change the caller's table. In single mode it
        /// also sets the calculate button, its messages, and the save, login and add-test controls
        /// from IsOpenedProcess and the competence flags.
        /// </summary>
        public void AssignedTestsBind(object data)
        {
            DataTable objTestsToView = ((DataTable)data).Copy();
            bool blnIsFinish = true;

            if (!UseForMultipleCandidates)
            {
                DataRow[] drTestsCompleted = objTestsToView.Select("prueba_adicional = 'False' AND completada = 'True' ");
                if (drTestsCompleted.Length > 0)
                    blnIsFinish = true;
                else
                    blnIsFinish = false;
            }

            if (!UseForMultipleCandidates)
            {
                dtgTest.DataSource = objTestsToView;
                dtgTest.DataBind();
                if (ShowCompetences)
                {
                    // The calculate message shows when the button is visible but calculation is
                    // not possible. The exam message shows when calculation is possible but exams
                    // are not finished.
                    imgCalculateComp.Visible = imgCalculateComp.Visible = (IsOpenedProcess) && ShowCompetences;
                    if (imgCalculateComp.Visible && !ShowCalculateComp)
                        DivShowCalculateMessage.Visible = true;
                    else
                        DivShowCalculateMessage.Visible = false;
                    if (ShowCalculateComp && !ShowCompExamFinish)
                        DivShowCalculateExamMessage.Visible = true;
                    else
                        DivShowCalculateExamMessage.Visible = false;
                }
                else
                {
                    imgCalculateComp.Visible = false;
                    DivShowCalculateMessage.Visible = false;
                    DivShowCalculateExamMessage.Visible = false;
                }
                imgAccesInt.Visible = IsOpenedProcess;
                imgSaveProgramming.Visible = IsOpenedProcess;
                pnlAdditionalTestsPanel.Visible = IsOpenedProcess;
            }
            else
            {
                dtgProfileTests.DataSource = objTestsToView;
                dtgProfileTests.DataBind();
            }
            TestScheduleSource = objTestsToView.Copy();

            // Column 7 of dtgTest is addressed by position, so reordering the grid's columns
            // changes which one this toggles. It is set in both modes, although dtgTest is hidden
            // in multi mode.
            if (IsScoreReportVisible)
                dtgTest.Columns[7].Visible = true;
            else
                dtgTest.Columns[7].Visible = false;

            bool blShowDistinct = false;
            // A default language is chosen only when rdlLanguage has no value yet; otherwise the
            // method returns here. A schedule containing any of P3, P6, P5, P9 or P11 selects 0,
            // and any other schedule, including an empty one, selects 1. For example, P1 and P6
            // select 0, while P1 and P7 select 1.
            if (rdlLanguage.SelectedValue == "")
            {
                blShowDistinct = false;
                string[] PruebasIdioma = new string[5] { "P3", "P6", "P5", "P9", "P11" };

                foreach (DataRow row in objTestsToView.Rows)
                {
                    for (int i = 0; i < PruebasIdioma.Length; i++)
                    {
                        if (row["abreviatura"].ToString() == PruebasIdioma[i].ToString())
                        {
                            blShowDistinct = true;
                            break;
                        }
                    }
                }
            }
            else
                return;
            if (blShowDistinct)
            {
                rdlLanguage.SelectedValue = "0";
            }
            else
            {
                rdlLanguage.SelectedValue = "1";
            }
        }

        /// <summary>
        /// Delegates to LoadAdditionalTestsDictionary, which also stores the dictionary in Session
        /// and refreshes the dropdown panel.
        /// </summary>
        public void AdditionalTestsBind(Dictionary<string, string> data)
        {
            LoadAdditionalTestsDictionary(data);
        }

        /// <summary>
        /// GenerateLogin is raised by SendLogin, SaveProgramming and DeleteRetaken by
        /// imgSaveProgramming_Click, and SearchTestData by RetakeTests. Each raise is guarded by a
        /// null check, so an unsubscribed event skips that work.
        /// </summary>
        public event LoginAccountHandler GenerateLogin;

        public event SaveHandler SaveProgramming;

        public event SaveHandler DeleteRetaken;

        public event SearchHandler SearchTestData;

        /// <summary>
        /// Fills the template placeholders usr, dorbetra, name, jobposition, manager and liga, then
        /// sends with TemplateUrl regardless of IsBilingue. An empty string from SendMail means
        /// success; any other text is shown as the alert.
        /// </summary>
        public void SendMailAccount(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding)
        {
            Dictionary<string, string> dctMessageData = new Dictionary<string, string>();
            dctMessageData.Add("usr", login);
            dctMessageData.Add("dorbetra", password);
            dctMessageData.Add("name", candidate);
            dctMessageData.Add("jobposition", jobPosition);
            dctMessageData.Add("manager", manager);
            dctMessageData.Add("liga", objPresenter.GetUbicacionInteractive());
            MailUtils objMailUtils = new MailUtils(TemplateUrl, email, string.Empty,
                "Cuenta de Acceso a Pyxoom", dctMessageData, LogoImageURL, CurrentPage.CurrentCompanyConfiguration.CompanyID,KeyCode);
            string strErrResult = objMailUtils.SendMail();
            if (strErrResult == string.Empty)
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Datos enviados con éxito');", true);
            else
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('" + strErrResult + "');", true);

        }

        public void SendMailAccountTemplate(string candidate, string email, string jobPosition, string login, string password, string manager, bool isForwarding, string dias, string mainMessage)
        {
            Dictionary<string, string> dctMessageData = new Dictionary<string, string>();
            mainMessage = mainMessage.Replace("@nombre", candidate);
            mainMessage = mainMessage.Replace("@usuario", login);
            mainMessage = mainMessage.Replace("@contraseña", password);
            mainMessage = mainMessage.Replace("@name", candidate);
            mainMessage = mainMessage.Replace("@jobposition", jobPosition);
            mainMessage = mainMessage.Replace("@administrador", manager);
            mainMessage = mainMessage.Replace("@liga", objPresenter.GetUbicacionInteractive());
            mainMessage = mainMessage.Replace("@dias", dias);
            string strLogoURL = LogoImageURL;
            dctMessageData.Add("mainMessage", mainMessage);
            MailUtils objMailUtils = new MailUtils(IsBilingue ? TemplateUrlIngles : TemplateUrl, email, string.Empty,
                IsBilingue ? "Pyxoom User Account" : "Cuenta de Acceso a Pyxoom", dctMessageData, LogoImageURL, CurrentPage.CurrentCompanyConfiguration.CompanyID,KeyCode);
            string strErrResult = objMailUtils.SendMail();
            if (strErrResult == string.Empty)
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Datos enviados con éxito');", true);
            else
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('" + strErrResult + "');", true);

        }

        /// <summary>
        /// Places Message inside a single-quoted alert under the Mensaje key, which several other
        /// alerts here also use. ScriptManager ignores a second startup script registered with the
        /// same type and key in one request, so only the first of them appears.
        /// </summary>
        public void ShowNotification(string Message)
        {
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "Mensaje", "alert('" + Message + "');", true);
        }

        /// <summary>
        /// Returns an inline display:none style for P3, P5, P6 and P11 and an empty style for any
        /// other value. value must not be null, since ToString is called on it.
        /// </summary>
        public string HideEnglishElement(object value)
        {
            string style = "";
            switch (value.ToString())
            {
                case "P3":
                case "P5":
                case "P6":
                case "P11":
                    style = "display:none;";
                    break;
                default:
                    style = "";
                    break;
            }
            return style;
        }
        #endregion

        /// <summary>
        /// Read from Session on each access and passed to MailUtils. ToString throws
        /// NullReferenceException if KEYCODE has not been set.
        /// </summary>
        public string KeyCode { get { return Session["KEYCODE"].ToString(); } }
    }
}

/*
 * Drives the Beta test capture page: it keeps the candidate's exam and process IDs in session
 * state, wires one presenter to the page and one to each of six task controls, and configures a
 * redirect control. Every request rebuilds those presenters in Page_Load before any click handler
 * runs. The page presenter calls back into QuestionsAnswersBeta to name the tabs, pass section
 * data to each task control and emit a JavaScript question/answer array. Save, autosave and
 * calculate all go through callSaveSections, which refuses to save until enough answers exist.
 * Save, calculate, clear and unlock then rebind everything through loadPageData.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using SecurityManager.Security;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class BetaCapture : BasePage, IBetaCaptureView
    {

        #region Session Variables
        /// <summary>
        /// Session keys behind the view properties below, so the values survive postbacks. Each
        /// getter unboxes the stored object, so the stored type must match: long for ExamID and int
        /// for the others.
        /// </summary>
        const string SESSION_VACANTID = "Session.VacantID";
        const string SESSION_EXAMID = "Session.ExamID";
        const string SESSION_CANDIDATEID = "Session.CandidateID";
        const string SESSION_TESTID = "Session.TestID";
        const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        const string SESSION_PROCESSID = "Session.PersonProcessID";
        #endregion Session Variables

        #region Class Variables
        /// <summary>
        /// Page-level presenter; it is rebuilt on every request by createPresenterObjects.
        /// </summary>
        private BetaCapturePresenter _objPresenter;
        /// <summary>
        /// One presenter per task control, bctTask1 through bctTask6; each is created fresh on
        /// every request.
        /// </summary>
        private BetaCaptureTasksPresenter objTaskPresenter;
        private BetaCaptureTasksPresenter objTask2Presenter;
        private BetaCaptureTasksPresenter objTask3Presenter;
        private BetaCaptureTasksPresenter objTask4Presenter;
        private BetaCaptureTasksPresenter objTask5Presenter;
        private BetaCaptureTasksPresenter objTask6Presenter;
        private RedirectCapturePagesPresenter objRedirectPresenter;
        
        /// <summary>
        /// Backing value for AutoSaveMiutes; zero or less means the default applies.
        /// </summary>
        private int _autoSaveMinutes = 0;
        #endregion Class Variables

        #region Page Events
        /// <summary>
        /// Event PageLoad
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Query-string IDs are read only on the first request and then live in session; a
            // missing or unparsable value is stored as 0.
            if (!IsPostBack)
            {
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
                // The confirm returns false when the user cancels, which stops the postback, so
                // btnClear_Click never runs.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }
           
            // Runs on postbacks too, because the click handlers fire after Page_Load and need
            // these presenters and controls wired.
            createPresenterObjects();
        }

        private void createPresenterObjects()
        {
            _objPresenter = new BetaCapturePresenter(this);
            // InitializeView runs before the task controls get their presenters.
            _objPresenter.InitializeView();
           
            objTaskPresenter = new BetaCaptureTasksPresenter(bctTask1);
            // SetPresenter also initializes the control's view, so each control is ready before
            // LoadControl or SaveAnswers is called.
            bctTask1.SetPresenter(objTaskPresenter);

            objTask2Presenter = new BetaCaptureTasksPresenter(bctTask2);
            bctTask2.SetPresenter(objTask2Presenter);

            objTask3Presenter = new BetaCaptureTasksPresenter(bctTask3);
            bctTask3.SetPresenter(objTask3Presenter);

            objTask4Presenter = new BetaCaptureTasksPresenter(bctTask4);
            bctTask4.SetPresenter(objTask4Presenter);

            objTask5Presenter = new BetaCaptureTasksPresenter(bctTask5);
            bctTask5.SetPresenter(objTask5Presenter);

            objTask6Presenter = new BetaCaptureTasksPresenter(bctTask6);
            bctTask6.SetPresenter(objTask6Presenter);

            // VacantID and PersonProcessID are unboxed from session here, so both must already be
            // stored by this point in the request.
            RedirectControl.PersonProcessID = this.PersonProcessID;
            RedirectControl.TestCode = "BTA";
            RedirectControl.CompanyID = this.CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            // Falls back to recruiter 0 when the session holds no recruiter value.
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 : (int) GetSessionValue("RecruiterId");
            objRedirectPresenter = new RedirectCapturePagesPresenter(this.RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        /// <summary>
        /// Rebinds the page header through the presenter and then each task control, so the display
        /// reflects whatever the preceding action changed.
        /// </summary>
        private void loadPageData()
        {
            _objPresenter.BindBetaCapture();
            
            bctTask1.LoadControl();
            bctTask2.LoadControl();
            bctTask3.LoadControl();
            bctTask4.LoadControl();

            bctTask5.LoadControl();
            bctTask6.LoadControl();
        }
        #endregion Page Events

        #region Control Events
        /// <summary>
        /// Event Click for Save Button
        /// </summary>
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // The reload runs even when callSaveSections refused to save, so the page always shows
            // the stored state.
            callSaveSections();
            loadPageData();

        }

        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            // Autosave only saves and skips the rebind.
            callSaveSections();
        }

        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            // SaveBetaCapture is raised only after the answer count passed and every section was
            // saved. Otherwise the warning from callSaveSections is shown and nothing is
            // calculated.
            if (callSaveSections())
            {
                SaveBetaCapture();
                ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            loadPageData();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Clean_Test goes through the presenter; the confirm dialog attached in Page_Load
            // gates this handler on the client.
            this._objPresenter.Clean_Test();
            loadPageData();
        }

        protected void btnUnlock_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Acts only when a handler is subscribed; otherwise the button stays visible and
            // nothing is reloaded.
            if (UnlockExam != null)
            {
                this.UnlockExam();
                ShowUnlockButton = false;
                loadPageData();
            }
        }
        #endregion Control Events

        #region Interface Implementation
        public int VacantID
        {
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { AddSessionValue(SESSION_VACANTID, value); }
        }

        public string TestTitle
        {
            set { lblTestTitle.Text = value; }
        }

        public event BetaCaptureSaveHandler SaveBetaCapture;

        public int QuestionarieID
        {
            get { return (int)GetSessionValue(SESSION_QUESTIONARIE_ID); }
            set { AddSessionValue(SESSION_QUESTIONARIE_ID, value); }
        }

        public long ExamID
        {
            get { return (long)GetSessionValue(SESSION_EXAMID); }
            set { AddSessionValue(SESSION_EXAMID, value); }
        }

        public int CandidateID
        {
            get { return (int)GetSessionValue(SESSION_CANDIDATEID); }
            set { AddSessionValue(SESSION_CANDIDATEID, value); }
        }

        public int TestID
        {
            get { return (int)GetSessionValue(SESSION_TESTID); }
            set { AddSessionValue(SESSION_TESTID, value); }
        }

        public int AutoSaveMiutes
        {
            get
            {
                // A non-positive value falls back to 10. For example, setting 0 reads back as 10,
                // and setting 5 reads back as 5.
                return _autoSaveMinutes > 0 ? _autoSaveMinutes : 10;
            }
            set
            {
                _autoSaveMinutes = value;
            }
        }

        public void QuestionsAnswersBeta(Object questionsData, DataTable sections)
        {
            AjaxControlToolkit.TabPanel tmpTabPnl;
            IBetaCaptureTasksView tmpBetaControl;

            foreach (DataRow dr in sections.Rows)
            {
                // posicionamiento picks both the tab and the control by name. For example, 3
                // selects tpnTask3 and bctTask3. A value with no matching tab makes FindControl
                // return null, and the next line then throws.
                tmpTabPnl = (AjaxControlToolkit.TabPanel) tcnSections.FindControl("tpnTask" + dr["posicionamiento"].ToString());
                tmpTabPnl.HeaderText = dr["seccion_descripcion"].ToString();

                tmpBetaControl = (IBetaCaptureTasksView)tmpTabPnl.FindControl("bctTask" + dr["posicionamiento"].ToString());
                tmpBetaControl.SectionID = (int)dr["id_seccion_cuestionario"];
                tmpBetaControl.SectionShortInstructions = dr["instrucciones_cortas_texto"].ToString();
                tmpBetaControl.SectionPosition = (int)dr["posicionamiento"];
            }

            // questionsData must be a DataTable, or this cast throws.
            loadScriptArray((DataTable)questionsData);
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        /// <summary>
        /// Establecer la página en modo de Sólo lectura: se desactivan los botones 
        /// </summary>
        public void SetDisable()
        {
            btnCalculate.Enabled = false;
            // Read-only mode reaches the client two ways: a startup call to DeactivateControls,
            // and the literal below, which sets a global _setDisable flag that later scripts can
            // test.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);

            StringBuilder sbExam = new StringBuilder(100);
            sbExam.AppendLine("<script type='text/javascript'>");
            sbExam.AppendLine(" _setDisable='1';");
            sbExam.AppendLine();
            sbExam.AppendLine("</script>");
            LTSetDisable.Text = sbExam.ToString();
        }

        public bool ShowUnlockButton
        {
            get { return btnUnlock.Visible; }
            set { btnUnlock.Visible = value; }
        }

        public int Calculated_Times
        {
            get { return (int)GetSessionValue(SESSION_CALCULATED_TIMES); }
            set { AddSessionValue(SESSION_CALCULATED_TIMES, value); }
        }

        /// <summary>
        /// Propiedad del proceso del candidato
        /// </summary>
        public int PersonProcessID
        {
            get { return (int)GetSessionValue(SESSION_PROCESSID); }
            set { AddSessionValue(SESSION_PROCESSID, value); }
        }

        public event UnlockExamHandler UnlockExam;

        #endregion Interface Implementation

        #region Private / Protected Methods

        /// <summary>
        /// Creates a Javascript array for question / answers data
        /// </summary>
        /// <param name="answersTable"></param>
        private void loadScriptArray(DataTable answersTable)
        {
            // curSec and curTask start at 0, so the first row opens a new section and task unless
            // its seccion_pos is 0.
            int curSec = 0;
            int curTask = 0;
            int QA_task = 0;
            int QA_sec = 0;
            int QA_ans = 0;

            StringBuilder sb = new StringBuilder(1024);

            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine("//***********************************************");
            sb.AppendLine("// Answers Array");
            sb.AppendLine("//***********************************************");
            sb.AppendFormat("var _qa = new Array(1);");
            sb.AppendLine();

            // Rows must arrive grouped by section and then by task, because a new group is
            // detected only by a change from the previous row. A task that reappears later is
            // re-created, which drops the answers written for it earlier.
            foreach (DataRow dr in answersTable.Rows)
            {
                //Posiciones de la sección, tarea y respuesta en esta iteración
                QA_sec = (int)dr["seccion_pos"];
                QA_task = (int)dr["posicionamiento"];

                //Iniciando nueva sección
                if (curSec != QA_sec)
                {
                    // Builds _qa[section][task][slot]. For example, rows (1,1,1), (1,1,2) and
                    // (1,2,1) create _qa[1] once, _qa[1][1] with answers 1 and 2, and then
                    // _qa[1][2].
                    sb.AppendFormat("_qa[{0}] = new Array(1);", QA_sec);
                    sb.AppendLine();
                }

                //Iniciando nueva tarea
                if (curSec != QA_sec || curTask != QA_task)
                {
                    sb.AppendFormat("_qa[{0}][{1}] = new Array(1);", QA_sec, QA_task);
                    sb.AppendLine();

                    // Slot 0 of each task holds the image URL and question text. Both are
                    // JavaScript-string-encoded inside single quotes.
                    sb.AppendFormat("_qa[{0}][{1}][0] = new Array(1);", QA_sec, QA_task);
                    sb.AppendLine();

                    sb.AppendFormat("_qa[{0}][{1}][0][0] = '{2}';", QA_sec, QA_task, HttpUtility.JavaScriptStringEncode(dr["url_imagen"].ToString()));
                    sb.AppendLine();

                    sb.AppendFormat("_qa[{0}][{1}][0][1] = '{2}';", QA_sec, QA_task, HttpUtility.JavaScriptStringEncode(dr["pregunta_descripcion"].ToString()));
                    sb.AppendLine();
                }

                // Answers occupy slots from respuesta_pos, so a position of 0 would replace the
                // question slot.
                QA_ans = (int)dr["respuesta_pos"];
                sb.AppendFormat("_qa[{0}][{1}][{2}] = new Array(1);", QA_sec, QA_task, QA_ans);
                sb.AppendLine();

                // The answer id is written unquoted, so it appears in the script as a raw value.
                sb.AppendFormat("_qa[{0}][{1}][{2}][0] = {3};", QA_sec, QA_task, QA_ans, dr["id_respuestas_prueba"]);
                sb.AppendLine();

                curSec = QA_sec;
                curTask = QA_task;
            }

            sb.AppendLine("</script>");
            // The literal renders the script block into the page on this response.
            ltlAnswersJS.Text = sb.ToString();
        }

        private bool callSaveSections()
        {
            // Total answers across all six task controls.
            int cantAns = bctTask1.CountAnswers() + bctTask2.CountAnswers() + bctTask3.CountAnswers() + bctTask4.CountAnswers()
                            + bctTask5.CountAnswers() + bctTask6.CountAnswers();

            // At least four answers are needed. For example, with a total of 3 no section is
            // saved, the warning is shown and false is returned.
            if (cantAns > 3)
            {
                bctTask1.SaveAnswers();
                bctTask2.SaveAnswers();
                bctTask3.SaveAnswers();
                bctTask4.SaveAnswers();
                bctTask5.SaveAnswers();
                bctTask6.SaveAnswers();

                return true;
            }
            else
            {
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
                return false;
            }
        }
        #endregion Private / Protected Methods
    }
}

/*
 * Drives a two-section answer-capture page for one exam, acting as the view that
 * GordonCapturePresenter fills and reads back. On the first request it reads ExamID and
 * PersonProcessID from the query string into session, and every request rebuilds the presenters
 * and reloads the current question from session. Button handlers first set the session's current
 * question from the active tab, then raise SaveGordonCapture, clean the test or raise UnlockExam,
 * and finally rebind the capture. Binding writes the answer rows to a repeater and emits a
 * JavaScript array of questions and answers into a literal. GetValueAnswer reads posted answer
 * pairs back from the form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class GordonCapture : BasePage, IGordonCaptureView
    {
        #region Constants
        /// <summary>
        /// Session keys that carry the view's IDs across postbacks; each property below casts on
        /// read and stores under the same key on write.
        /// </summary>
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        private const string SESSION_VACANTID = "Session.VacantID";

        #endregion

        #region Events
        /// <summary>
        /// Raised by the save, auto-save and calculate handlers; the argument is true only for
        /// calculate.
        /// </summary>
        public event GordonCaptureSaveHandler SaveGordonCapture;
        /// <summary>
        /// Raised by the unlock button, and only when a handler is attached.
        /// </summary>
        public event UnlockExamHandler UnlockExam;
        #endregion

        #region Data members

        private GordonCapturePresenter _objPresenter;
        private RedirectCapturePagesPresenter objRedirectPresenter;
        private int _autoSaveMinutes;
        /// <summary>
        /// RowsPerColumn falls back to 6 whenever this is zero or negative.
        /// </summary>
        private int _rowsPerColumn = 6;

        private int _maxAnswer;
        private int _numberOfQuestions;
        /// <summary>
        /// Reloaded from Session["CurrentQuestion"] on every request.
        /// </summary>
        private int _currentQuestion;
        private int _questionOrder = 0;
        /// <summary>
        /// Refreshed from the presenter and written to session by SetCurrentQuestion when the
        /// second tab is active.
        /// </summary>
        private int _firstQuestionSection2;

       #endregion

        #region Properties

        public int QuestionOrder
        {
            get { return _questionOrder; }
            set { _questionOrder = value; }
        }
        #endregion

        #region Events handling

        protected void Page_Load(object sender, EventArgs e)
        {
            // Query-string values parse to 0 when missing or non-numeric, so the section-2 lookup
            // below is then skipped.
            if (!IsPostBack)
            {
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
                TestID = 2;
                // Seeded here because every later request calls ToString on this session value.
                Session["CurrentQuestion"] = 1;                
                // The confirm text comes from the localized resources; choosing cancel returns
                // false and stops the postback.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }

            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);
 
            // Presenters live only for one request, so they are rebuilt each time, and this must
            // run before the lookup below uses _objPresenter.
            createPresenterObjects();

            // Carga la posición de la pregunta con la que comienza la sección 2 del Test Gordon
            if (ExamID > 0)
                _firstQuestionSection2 = _objPresenter.GetGordon_FirstQuestionSection2(ExamID);
        }

        /// <summary>
        /// Wires the capture presenter to this view and configures the redirect control with the
        /// process, the fixed test code, the company, the vacancy and the recruiter, which is 0
        /// when session holds none.
        /// </summary>
        private void createPresenterObjects()
        {
            _objPresenter = new GordonCapturePresenter(this);
            _objPresenter.InitializeView();
            RedirectControl.PersonProcessID = this.PersonProcessID;
            RedirectControl.TestCode = "GDN";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId");
            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            this.RedirectControl.SetPresenter(objRedirectPresenter);
        }
        /// <summary>
        /// Rebinds the capture after each action so the page shows the stored state.
        /// </summary>
        private void loadPageData()
        {
           
            _objPresenter.BindCapture();
        }

        /// <summary>
        /// SetCurrentQuestion writes session first, and then the field is re-read, so the presenter
        /// sees the question that matches the active tab.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            SetCurrentQuestion();
            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);
            // Saves only when the presenter counts at least one answer; otherwise it shows a
            // localized alert, and the page rebinds in both cases.
            if (_objPresenter.CountAnswers() > 0)
                SaveGordonCapture(false);
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
            loadPageData();
        }

        /// <summary>
        /// Unlike save, this skips the answer-count check and the rebind, and _currentQuestion
        /// keeps the value read in Page_Load.
        /// </summary>
        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            SetCurrentQuestion();
            SaveGordonCapture(false);
        }

        /// <summary>
        /// Follows the same steps as save but raises the event with true, then registers a browser
        /// alert once the event returns.
        /// </summary>
        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            SetCurrentQuestion();
            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);
            if (_objPresenter.CountAnswers() > 0)
            {                
                SaveGordonCapture(true);
                ClientScript.RegisterStartupScript(GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
            loadPageData();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the stored results for the current exam; the client confirmation registered
            // in Page_Load runs before this postback.
            _objPresenter.Clean_Test(ExamID);
            loadPageData();
        }
        #endregion

        /// <summary>
        /// After the handler runs, the button is hidden and _setDisable is set to '0' in the script
        /// literal, the reverse of SetDisable's '1'.
        /// </summary>
        protected void btnUnlock_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (this.UnlockExam != null)
            {
                this.UnlockExam();
                loadPageData();
                ShowUnlockButton = false;
                System.Text.StringBuilder javaScripBuilder = new System.Text.StringBuilder(100);
                javaScripBuilder.AppendLine("<script type='text/javascript'>");
                javaScripBuilder.AppendLine(" _setDisable='0';");
                javaScripBuilder.AppendLine();
                javaScripBuilder.AppendLine("</script>");
                LTSetDisable.Text = javaScripBuilder.ToString();
            }


        }

        /// <summary>
        /// Chooses the starting question from the active tab: with the second tab (index 1)
        /// selected and section 2 starting at question 25, session gets 25, and with the first tab
        /// it gets 1.
        /// </summary>
        private void SetCurrentQuestion()
        {
            // Fetched again here because Page_Load only loads it when ExamID > 0.
            _firstQuestionSection2 = _objPresenter.GetGordon_FirstQuestionSection2(ExamID);

            if (tcnSections.ActiveTabIndex > 0)
                // Carga la posición de la pregunta con la que comienza la sección seleccionada 
                Session["CurrentQuestion"] = FirstQuestionSection2;
            else
                Session["CurrentQuestion"] = 1;
        }

        #region IGordonCaptureView Members

        public int VacantID
        {
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { AddSessionValue(SESSION_VACANTID, value); }
        }
        public string TestTitle
        {
            set { lblTestTitle.Text = value; }
        }

        public string SectionTitle
        {
            set { tpnTask1.HeaderText = value; }
        }

        public string SectionTitle2
        {
            set { tpnTask2.HeaderText = value; }
        }

        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value; }
        }

        public string SectionShortInstructions2
        {
            set { lblShortInstruct2.Text = value; }
        }

        public string SectionLongInstructions
        {
            set { string XD = value; }
        }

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

        public int TestID
        {
            get { return (int)GetSessionValue(SESSION_TESTID); }
            set { AddSessionValue(SESSION_TESTID, value); }
        }
        public int SectionID
        {
            // These round-trip through hidden fields, so an empty or non-numeric posted value
            // reads as 0.
            get { return UIUtils.ParseInt(hdnSectionID.Value, 0); }
            set { hdnSectionID.Value = value.ToString(); }
        }
        public int SectionID2
        {
            get { return UIUtils.ParseInt(hdnSectionID2.Value, 0); }
            set { hdnSectionID2.Value = value.ToString(); }
        }

        public int SectionPosition
        {
            get { return UIUtils.ParseInt(hdnSectionPos.Value, 0); }
            set { hdnSectionPos.Value = value.ToString(); }
        }

        public int SectionPosition2
        {
            get { return UIUtils.ParseInt(hdnSectionPos2.Value, 0); }
            set { hdnSectionPos2.Value = value.ToString(); }
        }

        public int AutoSaveMiutes
        {
            // Defaults to 10 when unset or non-positive, so setting 0 or -5 reads back as 10,
            // while 3 reads back as 3.
            get { return _autoSaveMinutes > 0 ? _autoSaveMinutes : 10; }
            set { _autoSaveMinutes = value; }
        }

        public int RowsPerColumn
        {
            get { return _rowsPerColumn > 0 ? _rowsPerColumn : 6; }
            set { _rowsPerColumn = value; }
        }

        public int MaxAnswer
        {
            get { return _maxAnswer; }
            set { _maxAnswer = value; }
        }

        public int NumberOfQuestions
        {
            get { return _numberOfQuestions; }
            set { _numberOfQuestions = value; }
        }
        public int CurrentQuestion
        {
            get { return _currentQuestion; }
            set { _currentQuestion = value; }
        }

        public int FirstQuestionSection2
        {
            get { return _firstQuestionSection2; }
            set { _firstQuestionSection2 = value; }
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        public bool ShowUnlockButton
        {
            set { this.btnUnlock.Visible = value; }
        }


        /// <summary>
        /// Both bind methods write ltlAnswersJS and NumberOfQuestions, so when both run, the later
        /// call's script and count replace the earlier ones.
        /// </summary>
        public void QuestionsAnswersBind(object questionsData, System.Data.DataTable answersData)
        {
            this.rptAnswers.DataSource = answersData;
            this.rptAnswers.DataBind();
            loadScriptArray((DataTable)questionsData);
        }

        public void QuestionsAnswersBind2(object questionsData, System.Data.DataTable answersData)
        {
            this.rptAnswers2.DataSource = answersData;
            this.rptAnswers2.DataBind();
            loadScriptArray((DataTable)questionsData);
        }

        /// <summary>
        /// Reads two form fields named by prefix plus question ID; for more=true and ID "7" it
        /// reads hdnmore7 and more7, and if either is empty both slots come back null, so a
        /// half-filled pair counts as unanswered.
        /// </summary>
        public string[] GetValueAnswer(string questionID, bool more)
        {
            string hdnvalue = more ? "hdnmore" : "hdnless";
            string getvalue = more ? "more" : "less";

            string[] values = new string[2];
            values[0] = Request[hdnvalue + questionID];
            values[1] = Request[getvalue + questionID];

            if (string.IsNullOrEmpty(values[0]) || string.IsNullOrEmpty(values[1]))
            {
                values[0] = null;
                values[1] = null;
            }
            return values;
        }

        /// <summary>
        /// Calls DeactivateControls through the ScriptManager, which also works on partial
        /// postbacks, and records _setDisable='1' in the literal.
        /// </summary>
        public void SetDisable()
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
            System.Text.StringBuilder javaScripBuilder = new System.Text.StringBuilder(100);
            javaScripBuilder.AppendLine("<script type='text/javascript'>");
            javaScripBuilder.AppendLine(" _setDisable='1';");
            javaScripBuilder.AppendLine();
            javaScripBuilder.AppendLine("</script>");
            LTSetDisable.Text = javaScripBuilder.ToString();
        }
        public int PersonProcessID
        {
            get { return (int)GetSessionValue(SESSION_PROCESSID); }
            set { AddSessionValue(SESSION_PROCESSID, value); }
        }

        public int Calculated_Times
        {
            get { return (int)GetSessionValue(SESSION_CALCULATED_TIMES); }
            set { AddSessionValue(SESSION_CALCULATED_TIMES, value); }
        }

        #endregion

        /// <summary>
        /// Builds the client array _qa indexed by posicionamiento; slot 0 of each entry holds the
        /// question text, position and offset position, and slots from respuesta_pos hold each
        /// answer's text and ID. A header is emitted only when the position differs from the
        /// previous row, so each question's rows must be adjacent, or its entry is re-created and
        /// counted again.
        /// </summary>
        private void loadScriptArray(DataTable answersTable)
        {
            int id, prev = 0, cuantos = 0;
            // The third header slot holds the position minus this offset as a string, so
            // posicionamiento 20 yields '2'.
            const int offset = 18;

            System.Text.StringBuilder javaScripBuilder = new System.Text.StringBuilder(1024);
            javaScripBuilder.AppendLine("<script type='text/javascript'>");
            javaScripBuilder.AppendLine("//***********************************************");
            javaScripBuilder.AppendLine("// Answers Array");
            javaScripBuilder.AppendLine("//***********************************************");
            javaScripBuilder.AppendFormat("var _qa = new Array(1);");
            javaScripBuilder.AppendLine();

            foreach (DataRow dr in answersTable.Rows)
            {
                // The column must hold a boxed int, or the cast throws.
                id = (int)dr["posicionamiento"];
                if (prev != id)
                {
                    javaScripBuilder.AppendFormat("_qa[{0}] = new Array(1);", id);
                    javaScripBuilder.AppendLine();
                    javaScripBuilder.AppendFormat("_qa[{0}][0] = new Array(1);", id);
                    javaScripBuilder.AppendLine();
                    // Encoding escapes quotes and line breaks so a description cannot end the
                    // single-quoted literal early.
                    javaScripBuilder.AppendFormat("_qa[{0}][0][0] = '{1}';", id, HttpUtility.JavaScriptStringEncode(dr["pregunta_descripcion"].ToString()));
                    javaScripBuilder.AppendLine();
                    javaScripBuilder.AppendFormat("_qa[{0}][0][1] = {1};", id, dr["posicionamiento"].ToString());
                    javaScripBuilder.AppendLine();
                    int pos = UIUtils.ParseInt(dr["posicionamiento"].ToString(), 0);
                    pos -= offset;
                    javaScripBuilder.AppendFormat("_qa[{0}][0][2] = '{1}';", id, pos.ToString());
                    javaScripBuilder.AppendLine();
                    cuantos++;
                }

                // A respuesta_pos of 0 would overwrite the question header stored in slot 0.
                int respID = (int)dr["respuesta_pos"];
                javaScripBuilder.AppendFormat("_qa[{0}][{1}] = new Array(1);", id, respID);
                javaScripBuilder.AppendLine();
                javaScripBuilder.AppendFormat("_qa[{0}][{1}][0] = '{2}';", id, respID, HttpUtility.JavaScriptStringEncode(dr["respuesta_descripcion"].ToString()));
                javaScripBuilder.AppendLine();
                // Emitted unquoted, so the client sees a number.
                javaScripBuilder.AppendFormat("_qa[{0}][{1}][1] = {2};", id, respID, dr["id_respuestas_prueba"]);
                javaScripBuilder.AppendLine();

                prev = id;

            }
            javaScripBuilder.AppendLine("</script>");
            // Assigning Text replaces any script written by an earlier bind.
            ltlAnswersJS.Text = javaScripBuilder.ToString();
            // Counts the question groups written above, not the rows.
            NumberOfQuestions = cuantos;
        }
    }
}

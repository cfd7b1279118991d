/*
 * Hosts a test-answer capture page that serves as the view for LifoCapturePresenter. Identifiers
 * such as ExamID, TestID, VacantID and PersonProcessID are kept in session, and section data is
 * kept in hidden fields. The presenter and redirect control are rebuilt on every request in
 * Page_Load, which runs before any button handler. Save, calculate and auto-save first store the
 * active tab's starting question in session and then raise SaveLifoCapture; clear and unlock go
 * through the presenter or the UnlockExam event, and most actions rebind through BindCapture.
 * QuestionsAnswersBind fills the answer repeater and writes the _qa JavaScript array, and
 * GetValueAnswer reads the posted hidden fields for one question and answer position.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Application.Utils;
using MultiLanguage.Utils;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class LifoCapture : BasePage, ILifoCaptureView
    {
        /// <summary>
        /// Session keys read and written through GetSessionValue and AddSessionValue, so these
        /// identifiers survive postbacks.
        /// </summary>
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        /// <summary>
        /// Starting question number of the second tab; SetCurrentQuestion stores it in session
        /// whenever any tab after the first is active.
        /// </summary>
        private const int FIRST_QUESTION_SECTION_2 = 2;

        private RedirectCapturePagesPresenter objRedirectPresenter;
        private LifoCapturePresenter _objPresenter;

        /// <summary>
        /// Stays zero until set, and AutoSaveMiutes reports 10 in that case.
        /// </summary>
        private int _autoSaveMinutes;
        private int _rowsPerColumn = 6;

        private int _maxAnswer;
        private int _numberOfQuestions;
        private int _currentQuestion;
        private int _questionOrder = 0;
        private int _firstQuestionSection2;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Only the first request reads the query string; postbacks rely on the values already
            // kept in session. A missing or unparsable value becomes 0.
            if (!(IsPostBack))
            {
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"],0);
                TestID = 4;
                // The page starts on question 1; later postbacks overwrite this in
                // SetCurrentQuestion.
                Session["CurrentQuestion"] = 1;
  
                // This is a client-side confirm: when the user cancels, returning false stops the
                // postback, so btnClear_Click never runs.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");

            }

            // This runs on every request, after the first-load branch has seeded the session
            // value.
            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);

            // The page lifecycle runs Page_Load before control click events, so _objPresenter is
            // ready when the button handlers use it.
            createPresenterObjects();

            // ExamID unboxes a long from session, which matches the type its setter stores.
            if (ExamID > 0)
                _firstQuestionSection2 = FIRST_QUESTION_SECTION_2;

        }

        private void createPresenterObjects()
        {
            //Presenter
            _objPresenter = new LifoCapturePresenter(this);
            _objPresenter.InitializeView();

            RedirectControl.PersonProcessID = PersonProcessID;
            RedirectControl.TestCode = "VPSW";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            // A recruiter id missing from session becomes 0.
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 :
                                         (int)GetSessionValue("RecruiterId");

            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);

            // The control gets its presenter only after all of its identifiers are set above.
            RedirectControl.SetPresenter(objRedirectPresenter);

        }

        private void loadPageData() {
            _objPresenter.BindCapture();
        }
       
        #region Properties
        public int QuestionOrder
        {
            get { return _questionOrder; }
            set { _questionOrder = value; }
        }

        #endregion

        #region Controls Events

        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // Record the active tab's starting question, then read it back so the CurrentQuestion
            // the presenter sees matches it. For example, with the second tab active both become
            // 2.
            SetCurrentQuestion();

            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);

            // Nothing is saved unless the presenter counts at least one answer; otherwise a
            // localized alert is shown.
            if (_objPresenter.CountAnswers() > 0)
                SaveLifoCapture(false);
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));

            // Rebind in both branches so the page shows the current stored state.
            loadPageData();
        }

        protected void btnAutoSave_Click(object sender, System.EventArgs e)
        {

            SetCurrentQuestion();
            // Unlike Save and Calculate, this skips the answer-count check. SaveLifoCapture is
            // raised without a null check, so a handler must already be
            // attached.
            SaveLifoCapture(false);
        }

        protected void btnCalculate_Click(object sender, System.EventArgs e)
        {
            SetCurrentQuestion();

            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);

            if (_objPresenter.CountAnswers() > 0)
            {
                // Same path as btnSave_Click, except the event receives true and a success alert
                // is registered to run on the client after the response.
                SaveLifoCapture(true);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));

            loadPageData();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing goes through the presenter, and the rebind then shows the emptied capture.
            _objPresenter.Clean_Test();
            loadPageData();
        }

        protected void btnUnlock_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // With no handler attached nothing happens, not even a rebind.
            if (UnlockExam != null)
            {
                UnlockExam();
                // The button is hidden only after the handler returns without throwing.
                ShowUnlockButton = false;
                loadPageData();
            }
        }

        private void SetCurrentQuestion()
        {
            // This is set here as well because Page_Load sets the field only when ExamID is
            // positive.
            _firstQuestionSection2 = FIRST_QUESTION_SECTION_2;

            // ActiveTabIndex 0 gives question 1; any later tab gives 2.
            if(tcnSections.ActiveTabIndex > 0)
                Session["CurrentQuestion"] = FirstQuestionSection2;
            else
                Session["CurrentQuestion"] = 1;
        }

        #endregion

        #region ILifoCaptureView Members

        public int VacantID
        {
           get {
               // This is an unboxing cast, so the session value must be a boxed int; any other
               // stored type makes it throw. The same holds for the other session-backed
               // properties.
               return (int)GetSessionValue(SESSION_VACANTID);
           }
           set {
               AddSessionValue(SESSION_VACANTID, value);
           }
        }

        public string TestTitle
        {
            set { lblTestTitle.Text = value; }
        }

        public string SectionTitle
        {
            set { tpnTask1.HeaderText = value; }
        }

        public bool ShowUnlockButton
        {
            set { btnUnlock.Visible = value; }
        }
      
        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value; }
        }

        public string SectionLongInstructions
        {
            set { string test = value; }
        }

        /// <summary>
        /// Raised by the save handlers with false for save and auto-save and true for calculate.
        /// </summary>
        public event LifoCaptureSaveHandler SaveLifoCapture;

        /// <summary>
        /// btnUnlock_Click checks this for null before raising it.
        /// </summary>
        public event UnlockExamHandler UnlockExam;

        public int QuestionarieID
        {
            get
            {
                return (int)GetSessionValue(SESSION_QUESTIONARIE_ID);
            }
            set
            {
                AddSessionValue(SESSION_QUESTIONARIE_ID, value);
            }
        }

        public long ExamID
        {
            get
            {
                return (long)GetSessionValue(SESSION_EXAMID);
            }
            set
            {
                AddSessionValue(SESSION_EXAMID, value);
            }
        }

        public int TestID
        {
            get
            {
                return (int)GetSessionValue(SESSION_TESTID);
            }
            set
            {
                AddSessionValue(SESSION_TESTID, value);
            }
        }

        public int CandidateID
        {
            get
            {
                return (int)GetSessionValue(SESSION_CANDIDATEID);
            }
            set
            {
                AddSessionValue(SESSION_CANDIDATEID, value);
            }
        }

        public int SectionID
        {
            get
            {
                // Section data round-trips in hidden fields; an empty or non-numeric value reads
                // as 0.
                return UIUtils.ParseInt(hdnSectionID.Value, 0);
            }
            set
            {
                hdnSectionID.Value = value.ToString();
            }
        }

        public int SectionID2
        {
            get
            {
                return UIUtils.ParseInt(hdnSectionID2.Value, 0);
            }
            set
            {
                hdnSectionID2.Value = value.ToString();
            }
        }


        public int SectionPosition
        {
            get
            {
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
            }
            set
            {
                hdnSectionPos.Value = value.ToString();
            }
        }

        public int SectionPosition2
        {
            get
            {
                return UIUtils.ParseInt(hdnSectionPos2.Value, 0);
            }
            set
            {
                hdnSectionPos2.Value = value.ToString();
            }
        }

        public int AutoSaveMiutes
        {
            get
            {
                // A zero or negative value falls back to 10 minutes.
                return _autoSaveMinutes > 0 ? _autoSaveMinutes : 10;
            }
            set
            {
                _autoSaveMinutes = value;
            }
        }

        public int RowsPerColumn
        {
            get
            {
                // A zero or negative value falls back to 6, the field's initial value.
                return _rowsPerColumn > 0 ? _rowsPerColumn : 6; 
            }
            set { _rowsPerColumn = value; }
        }

        public int MaxAnswer
        {
            get
            {
                return _maxAnswer;
            }
            set { _maxAnswer = value; }
        }

        public int NumberOfQuestions
        {
            get
            {
                return _numberOfQuestions;
            }
            set { _numberOfQuestions = value; }
        }

        public int CurrentQuestion
        {
            get
            {
                // Filled from session in Page_Load and again in the Save and Calculate handlers.
                return _currentQuestion;
            }
            set { _currentQuestion = value; }
        }

        public int FirstQuestionSection2
        {
            get
            {
                return _firstQuestionSection2;
            }
            set { _firstQuestionSection2 = value; }
        }

        /// <summary>
        /// questionsData must be a DataTable or the cast throws. The repeater gets answersData,
        /// while the script array is built from questionsData.
        /// </summary>
        public void QuestionsAnswersBind(object questionsData, DataTable answersData)
        {
            rptAnswers.DataSource = answersData;
            rptAnswers.DataBind();

            loadScriptArray((DataTable)questionsData);
        }

        public bool PageIsPostBack
        {
            get
            {
                return IsPostBack;
            }
        }

        public bool Has_Comp {
            get {
                // Passes through the base page's ShowCompetences.
                return ShowCompetences;
            }
        }

        #endregion

        /// <summary>
        /// Returns the posted value and number for one answer of one question, with pos choosing
        /// the field-name prefix.
        /// </summary>
        public string[] GetValueAnswer(string questionID, int pos)
        {
            string idInputValue = string.Empty;
            string idInputNumber = string.Empty;
            string idInputChecked = string.Empty;
            string[] arrRequest = new string[2];

            // pos 1 reads the more fields, 2 the less fields and 3 the third fields; any other
            // value, including 0 or a negative, reads the fourth fields.
            if (pos == 1)
            {
                idInputValue = "hdnrespmore";
                idInputChecked = "more";
                idInputNumber = "hdNumRespmore";
            }
            else if (pos == 2)
            {
                idInputValue = "hdnrespless";
                idInputChecked = "less";
                idInputNumber = "hdNumRespless";
            }
            else if (pos == 3)
            {
                idInputValue = "hdnrespthird";
                idInputChecked = "third";
                idInputNumber = "hdNumRespthird";
            }
            else
            {
                idInputValue = "hdnrespfourth";
                idInputChecked = "fourth";
                idInputNumber = "hdNumRespfourth";
            }

            // Field names are the prefix plus questionID. For example, questionID "17" with pos 2
            // reads hdnrespless17 and hdNumRespless17.
            arrRequest[0] = Request[idInputValue + questionID];
            arrRequest[1] = Request[idInputNumber + questionID];
            string checkedMore = Request[idInputChecked + questionID];

            // An empty posted value is turned into null so callers need test only for null; the
            // number slot keeps whatever was posted.
            if (string.IsNullOrEmpty(arrRequest[0]))
            {
                arrRequest[0] = null;
            }

            return arrRequest;
        }

        public void SetDisable() {
            // Registering through ScriptManager also runs the call after partial UpdatePanel
            // postbacks.
            ScriptManager.RegisterStartupScript(Page, GetType(), "Deshabilitar", "DeactivateControls();", true);

            StringBuilder strScript = new StringBuilder(100);

            strScript.AppendLine("<script type='text/javascript'>");

            // The global _setDisable flag is also written through the LTSetDisable literal.
            strScript.AppendLine(" _setDisable='1';");

            strScript.AppendLine();
            strScript.AppendLine("</script>");

            LTSetDisable.Text = strScript.ToString();
        }

        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        public int PersonProcessID
        {
            get
            {
                return (int)GetSessionValue(SESSION_PROCESSID);
            }
            set
            {
                AddSessionValue(SESSION_PROCESSID, value);
            }
        }

        public int Calculated_Times
        {
            get
            {
                return (int)GetSessionValue(SESSION_CALCULATED_TIMES);
            }
            set
            {
                AddSessionValue(SESSION_CALCULATED_TIMES, value);
            }
        }
        #region Methods
        /// <summary>
        /// Writes _qa as JavaScript, where _qa[k] is the k-th distinct question in row order,
        /// counted from 1.
        /// </summary>
        private void loadScriptArray(DataTable answersTable)
        {
            int i, intLastQuestion;
            StringBuilder strScript = new StringBuilder(1024);

            i = 1;
            strScript = new StringBuilder(1024);
            strScript.AppendLine("<script type='text/javascript'>");
            strScript.AppendLine("//***********************************************");
            strScript.AppendLine("// Answers Array");
            strScript.AppendLine("//***********************************************");
            strScript.AppendLine("var _qa = new Array(2);");

            DataRow[] drAnswers;
            // k counts distinct questions. intLastQuestion starts at 0, so a question whose id is
            // 0 never starts an entry.
            int k=1;
            intLastQuestion = 0;
            foreach (DataRow drQuestion in answersTable.Rows)
            {
                // Only a change of id from the previous row starts a new question, so each
                // question's rows must be adjacent. A question whose rows are split gets a new k
                // for each run.
                if (intLastQuestion != Convert.ToInt32(drQuestion["id_preguntas_prueba"]))
                {
                    intLastQuestion = Convert.ToInt32(drQuestion["id_preguntas_prueba"]);

                    strScript.AppendFormat("_qa[{0}] = new Array(2);", k);
                    strScript.AppendLine();
                    // JavaScriptStringEncode keeps quotes and line breaks in the text from ending
                    // the single-quoted literal.
                    strScript.AppendFormat("_qa[{0}][0] = '{1}';", k, HttpUtility.JavaScriptStringEncode(drQuestion["pregunta_descripcion"].ToString()));
                    strScript.AppendLine();

                    // This value is written unquoted, so it has to form a valid JavaScript
                    // literal, such as a number.
                    strScript.AppendFormat("_qa[{0}][5] = {1};", k, drQuestion["posicionamiento"]);
                    strScript.AppendLine();


                    // Select collects every row of this question, including the current one,
                    // wherever it sits in the table.
                    drAnswers = answersTable.Select(" id_preguntas_prueba = " + drQuestion["id_preguntas_prueba"].ToString());
                    foreach (DataRow drAnswer in drAnswers)
                    {
                        // respuesta_pos is the slot index, so position 1 fills _qa[k][1]. Each
                        // answer holds [0] its text, [1] the answer id and [3] its question number
                        // k. For example, question 1 with answers at positions 1 to 4 yields
                        // _qa[1][1] through _qa[1][4].
                        strScript.AppendFormat("_qa[{0}][{1}] = new Array(3);", k, drAnswer["respuesta_pos"].ToString());
                        strScript.AppendLine();

                        strScript.AppendFormat("_qa[{0}][{1}][0] = '{2}';", k, drAnswer["respuesta_pos"].ToString(), HttpUtility.JavaScriptStringEncode(drAnswer["respuesta_descripcion"].ToString()));
                        strScript.AppendLine();
                        strScript.AppendFormat("_qa[{0}][{1}][1] = '{2}';", k, drAnswer["respuesta_pos"].ToString(), drAnswer["id_respuestas_prueba"].ToString());
                        strScript.AppendLine();
                        strScript.AppendFormat("_qa[{0}][{1}][3] = '{2}';", k, drAnswer["respuesta_pos"].ToString(), k);

                        i++;
                        strScript.AppendLine();

                    }

                    k++;
                }


            }

            strScript.AppendLine("</script>");

            // The literal renders the finished script block into the page.
            ltlAnswersJS.Text = strScript.ToString();

        }
        #endregion
    }
}

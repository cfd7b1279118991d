using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using MultiLanguage.Controls;
using MultiLanguage.Utils;
using AjaxControlToolkit;
using SecurityManager.Security;
using ZalviTor.CustomControls;
using DORBETRA.Olympus.Model;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    /// <summary>
    /// ValoresCapture.
    /// </summary>
    public class ValoresCapture : BasePage, IValoresCaptureView
    {
        #region Members
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        private const int FIRST_QUESTION_SECTION_2 = 2;
        private int _rowsPerColumn = 6;
        private int _questionOrder = 0;

        protected Label lblTestTitle;
        protected Literal ltlAnswersJS;
        protected RedirectCapturePages RedirectControl;
        protected ImageButton btnCalculate;
        protected MuLaButton btnSave;
        protected MuLaButton btnClear;
        protected ImageButton btnUnlock;
        protected Label Label1;
        protected Label LblName;
        protected TabContainer tcnSections;
        protected TabPanel tpnTask1;
        protected Label lblShortInstruct;
        protected Repeater rptAnswers;
        protected UpdatePanel udpAutoSave;
        protected Button btnAutoSave;
        protected HiddenField hdnSectionID;
        protected HiddenField hdnSectionPos;
        protected HiddenField hdnSectionID2;
        protected HiddenField hdnSectionPos2;

        protected Literal LTSetDisable;
        protected MuLaHidden hdnWithoutFinish;
        protected MuLaHidden hdnAnswerAllQuestions;
        protected MuLaHidden hdnValidateQuestionNum;
        protected MuLaHidden hdnAnswerDifferent;
        protected MuLaHidden hdnValidValues;
        protected MuLaHidden hdnFinishExam;
        protected SecurityWebControl SecurityWebControl1;

        private RedirectCapturePagesPresenter objRedirectPresenter;
        private ValoresCapturePresenter _objPresenter;

        #endregion Members

        public int QuestionOrder
        {
            get
            {
                return _questionOrder;
            }

            set
            {
                _questionOrder = value;
            }
        }

        #region Events

        /// <summary>
        /// Page_Loads the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // These values go into session only on the first GET. Later postbacks depend on them
            // still being there, because the session getters unbox without a null check.
            if (!IsPostBack)
            {
                // ExamID is a long property, so the int from ParseInt is stored boxed as a long.
                // That matches the (long) unbox in its getter.
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
                TestID = 4;
                Session["CurrentQuestion"] = 1;
                // If the confirm dialog is cancelled, the handler returns false and the clear
                // postback is never sent.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }
            
            // This throws if the session has lost "CurrentQuestion", because ToString is called on
            // the raw session value.
            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);

            // This runs on every request, and Page_Load runs before postback click handlers. The
            // handlers below therefore always see a fresh presenter and redirect control.
            createPresenterObjects();

            //if there is an ExamID, then the first question of section 2 should start at number 2
            if (ExamID > 0)
                _firstQuestionSection2 = FIRST_QUESTION_SECTION_2;
        }
        
        /// <summary>
        /// Createsthe presenter objects.
        /// </summary>
        private void createPresenterObjects()
        {
            _objPresenter = new ValoresCapturePresenter(this);
            _objPresenter.InitializeView();

            RedirectControl.PersonProcessID = PersonProcessID;
            RedirectControl.TestCode = "VPSW";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            // A missing RecruiterId becomes 0. A value that is present must be a boxed int, or the
            // cast throws.
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId");

            objRedirectPresenter = new RedirectCapturePagesPresenter(this.RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        /// <summary>
        /// Loads the data of the page.
        /// </summary>
        private void loadPageData()
        {
            _objPresenter.BindCapture();
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // This maps the active tab to a question number and then reads it back. For example,
            // tab 0 gives 1 and any later tab gives 2.
            SetCurrentQuestion();
            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);

            // Saving is only attempted when at least one answer exists. The data is reloaded in
            // both cases, so the page redraws after the message.
            if (_objPresenter.CountAnswers() > 0)
                SaveValoresCapture(false);
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));

            // The repeater and the answer script are rebound after the save so they reflect the
            // stored state.
            loadPageData();
        }
        
        /// <summary>
        /// Handles the Click event of the btnAutoSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            // This stores the same 1-or-2 mapping that SetCurrentQuestion uses for the other
            // handlers. The next Page_Load reads it as the current question.
            SetCurrentQuestion();
            // loadPageData is not called here, so neither the repeater nor the script array is
            // rebound on an auto-save postback.
            SaveValoresCapture(false);
        }

        /// <summary>
        /// Handles the Click event of the btnCalculate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnCalculate_Click(object sender, EventArgs e)
        {

            SetCurrentQuestion();
            _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);

            if (_objPresenter.CountAnswers() > 0)
            {
                // true asks for scoring along with the save. The success alert is registered only
                // on this branch.
                SaveValoresCapture(true);
                ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));

            loadPageData();
            
        }

        /// <summary>
        /// Handles the Click event of the btnClear control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            _objPresenter.Clean_Test();
            loadPageData();
        }

        /// <summary>
        /// Raises the unlock exam event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.ImageClickEventArgs"/> instance containing the event data.</param>
        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            // With no subscriber, the click does nothing: the button stays visible and the data is
            // not reloaded.
            if (UnlockExam != null)
            {
                UnlockExam();
                ShowUnlockButton = false;
                this.loadPageData();
            }
        }

        /// <summary>
        /// Sets the current question.
        /// </summary>
        private void SetCurrentQuestion()
        {
            // This resets the field on every call, whether or not an exam exists, so tabs after
            // the first always map to question 2.
            _firstQuestionSection2 = FIRST_QUESTION_SECTION_2;

            if(tcnSections.ActiveTabIndex > 0)
                Session["CurrentQuestion"] = FirstQuestionSection2;
            else
                Session["CurrentQuestion"] = 1;
        }
        #endregion Events

        #region IValoresCaptureView Members
        /// <summary>
        /// Gets or sets the ID of the vacant.
        /// </summary>
        /// <value>The ID of the vacant.</value>
        public int VacantID
        {
            // This throws if the key was never stored in session, because unboxing a missing value
            // fails.
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { AddSessionValue(SESSION_VACANTID, value); }
        }

        /// <summary>
        /// Sets the title.
        /// </summary>
        /// <value>The title.</value>
        public string TestTitle
        {
            set { lblTestTitle.Text = value; }
        }
        /// <summary>
        /// Sets the title of the Section.
        /// </summary>
        /// <value>The title.</value>
        public string SectionTitle
        {
            set { tpnTask1.HeaderText = value; }
        }

        /// <summary>
        /// Activate the Unlock button.
        /// </summary>
        public bool ShowUnlockButton
        {

            set { btnUnlock.Visible = value; }
        }

        /// <summary>
        /// Sets the short instructions.
        /// </summary>
        /// <value>The short instructions.</value>
        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value; }
        }

        /// <summary>
        /// Sets the long instructions.
        /// </summary>
        /// <value>The long instructions.</value>
        public string SectionLongInstructions
        {
            set { string temp = value; }
        }

        /// <summary>
        /// Occurs when [save valores capture].
        /// </summary>
        public event ValoresCaptureSaveHandler SaveValoresCapture;

        /// <summary>
        /// Occurs when [unlock exam].
        /// </summary>
        public event UnlockExamHandler UnlockExam;

        /// <summary>
        /// This property contains the ID of a questionarie
        /// </summary>
        public int QuestionarieID
        {
            // The stored value must be a boxed int, or this unbox throws.
            get { return (int)GetSessionValue(SESSION_QUESTIONARIE_ID); }
            set { AddSessionValue(SESSION_QUESTIONARIE_ID, value); }
        }
        
        /// <summary>
        /// Gets or sets the questionarie results ID.
        /// </summary>
        /// <value>The questionarie results ID.</value>
        public long ExamID
        {
            get { return (long)GetSessionValue(SESSION_EXAMID); }
            set { AddSessionValue(SESSION_EXAMID, value); }
        }

        /// <summary>
        /// Gets or sets the TestID.
        /// </summary>
        /// <value>The TestID.</value>
        public int TestID
        {
            get { return (int)GetSessionValue(SESSION_TESTID); }
            set { AddSessionValue(SESSION_TESTID, value); }
        }

        /// <summary>
        /// Gets or sets the Candidate's  ID.
        /// </summary>
        /// <value>The Candidate's ID.</value>
        public int CandidateID
        {
            get { return (int)GetSessionValue(SESSION_CANDIDATEID); }
            set { AddSessionValue(SESSION_CANDIDATEID, value); }
        }

        /// <summary>
        /// Gets or sets the section ID.
        /// </summary>
        /// <value>The section ID.</value>
        public int SectionID
        {
            // A missing or non-numeric hidden value reads as 0.
            get { return UIUtils.ParseInt(hdnSectionID.Value, 0); }
            set { hdnSectionID.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the section ID.
        /// </summary>
        /// <value>The section ID.</value>
        public int SectionID2
        {
            get { return UIUtils.ParseInt(hdnSectionID2.Value, 0); }
            set { hdnSectionID2.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the section position.
        /// </summary>
        /// <value>The section position.</value>
        public int SectionPosition
        {
            get { return UIUtils.ParseInt(hdnSectionPos.Value, 0); }
            set { hdnSectionPos.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the section position.
        /// </summary>
        /// <value>The section position.</value>
        public int SectionPosition2
        {
            get { return UIUtils.ParseInt(hdnSectionPos2.Value, 0); }
            set { hdnSectionPos2.Value = value.ToString(); }
        }

        private int _autoSaveMinutes;
        /// <summary>
        /// Gets or sets the auto save miultes.
        /// </summary>
        /// <value>The auto save miutes.</value>
        public int AutoSaveMiutes
        {
            get
            {
                // Zero or negative values fall back to 10.
                return _autoSaveMinutes > 0 ? _autoSaveMinutes : 10;
            }
            set
            {
                _autoSaveMinutes = value;
            }
        }

        /// <summary>
        /// Gets or sets the rows per column.
        /// </summary>
        /// <value>The rows per column.</value>
        public int RowsPerColumn
        {
            get
            {
                // Zero or negative values fall back to 6.
                return _rowsPerColumn > 0 ? _rowsPerColumn : 6;
            }
            set
            {
                _rowsPerColumn = value;
            }
        }

        
        private int _maxAnswer;
        /// <summary>
        /// Gets or sets the max answer.
        /// </summary>
        /// <value>The max answer.</value>
        public int MaxAnswer
        {
            get
            {
                return _maxAnswer;
            }
            set
            {
                _maxAnswer = value;
            }
        }

        private int _numberOfQuestions;
        /// <summary>
        /// Gets or sets the number of questions.
        /// </summary>
        /// <value>The number of questions.</value>
        public int NumberOfQuestions
        {
            get
            {
                return _numberOfQuestions;
            }
            set
            {
                _numberOfQuestions = value;
            }
        }

        private int _currentQuestion;
        /// <summary>
        /// Gets or sets the current question.
        /// </summary>
        /// <value>The current question.</value>
        public int CurrentQuestion
        {
            get
            {
                return _currentQuestion;
            }
            set
            {
                _currentQuestion = value;
            }
        }

        private int _firstQuestionSection2;

        /// <summary>
        /// Gets or sets the first question of section 2.
        /// </summary>
        /// <value>The first question of section 2.</value>
        public int FirstQuestionSection2
        {
            get
            {
                return _firstQuestionSection2;
                
            }
            set
            {
                _firstQuestionSection2 = value;
            }
        }

        /// <summary>
        /// Binds the questionnaire question and answers lists of a questionnarie.
        /// </summary>
        /// <param name="questionsData">The questions data.</param>
        /// <param name="answersData">The answers data.</param>
        public void QuestionsAnswersBind(object questionsData, DataTable answersData)
        {
            // The repeater shows the answer rows, while the client script is built from the
            // questions data. That data must be a DataTable, or the cast throws.
            rptAnswers.DataSource = answersData;
            rptAnswers.DataBind();
            loadScriptArray((DataTable)questionsData);
        }

        /// <summary>
        /// Pages the is postback.
        /// </summary>
        /// <value>The page is postback.</value>
        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        /// <summary>
        /// Has_Comps this instance.
        /// </summary>
        /// <returns></returns>
        public bool Has_Comp
        {
            get { return ShowCompetences; }
        }

        /// <summary>
        /// Gets the value answer.
        /// </summary>
        /// <returns></returns>
        public string[] GetValueAnswer(string questionID, bool more)
        {
            // Posted field names are a fixed prefix plus the question id. The "more" and "less"
            // choices read separate field pairs.
            string hdnresp = more ? "hdnrespmore" : "hdnrespless";
            string hdnnum = more ? "hdNumRespmore" : "hdNumRespless";
            string checkValue = more ? "more" : "less";
            string[] ids = new string[2];
            ids[0] = Request[hdnresp + questionID];
            ids[1] = Request[hdnnum + questionID];
            string checkedAnswer = Request[checkValue + questionID];

            // An empty posted answer is normalised to null. The count in ids[1] is returned as
            // posted and may be null or empty.
            if (String.IsNullOrEmpty(ids[0]))
            {
                ids[0] = null;
            }

            // Element 0 is the selected answer value and element 1 is the posted answer number.
            return ids;
        }

        /// <summary>
        /// Sets the disable.
        /// </summary>
        public void SetDisable()
        {

            //call javascript function
            ScriptManager.RegisterStartupScript(Page, GetType(), "Deshabilitar", "DeactivateControls();", true);

            // The startup script disables the controls right away. The _setDisable flag written
            // through the literal lets client script know editing is off.
            StringBuilder sb = new StringBuilder(100);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine(" _setDisable='1';");
            sb.AppendLine();
            sb.AppendLine("</script>");
            LTSetDisable.Text = sb.ToString();
        }

        public string CandidateName
        {
            set{ LblName.Text = value; }
        }

        /// <summary>
        /// Gets or sets the person process ID.
        /// </summary>
        /// <value>The person process ID.</value>
        public int PersonProcessID
        {
            get { return (int)GetSessionValue(SESSION_PROCESSID); }
            set { AddSessionValue(SESSION_PROCESSID, value); }
        }

        /// <summary>
        /// Gets or sets the calculated_ times.
        /// </summary>
        /// <value>The calculated_ times.</value>
        public int Calculated_Times
        {
            // This unboxes as Int32, so the stored value must be a boxed int.
            get { return (Int32)GetSessionValue(SESSION_CALCULATED_TIMES); }
            set { AddSessionValue(SESSION_CALCULATED_TIMES, value); }
        }
        #endregion IValoresCaptureView Members

        #region Private Methods

        /// <summary>
        /// Loads the script array with the corresponding answers to each question of every section.
        /// </summary>
        /// <param name="answersTable">The answers table.</param>
        private void loadScriptArray(DataTable answersTable)
        {
            // Walks the rows passed as questionsData (the parameter name says answers) and builds
            // a 1-based client array with one entry per question: slot 0 holds the question text,
            // slot 5 holds its posicionamiento, and each respuesta_pos slot holds that answer's
            // text, its id and the question index. For example, a question with answer positions 1
            // and 2 becomes _qa[i][0], _qa[i][5], _qa[i][1] and _qa[i][2].
            int j, pId;
            StringBuilder sb = new StringBuilder(1024);

            j = 1;
            sb = new StringBuilder(1024);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine("//***********************************************");
            sb.AppendLine("// Answers Array");
            sb.AppendLine("//***********************************************");
            // Client arrays grow on assignment, so the initial length of 2 does not limit how many
            // questions can be written.
            sb.AppendLine("var _qa = new Array(2);");

            DataRow[] resp;
            int i = 1;
            pId = 0;

            // A new question entry starts only when id_preguntas_prueba differs from the previous
            // row. Rows of one question therefore need to be contiguous, or the same question is
            // written again under a new index. Because pId starts at 0, a question whose id is 0
            // in the first row never gets an entry.
            foreach (DataRow dr in answersTable.Rows)
            {
                if (pId != Convert.ToInt32(dr["id_preguntas_prueba"]))
                {
                    pId = Convert.ToInt32(dr["id_preguntas_prueba"]);
                    sb.AppendFormat("_qa[{0}] = new Array(2);", i);
                    sb.AppendLine();
                    sb.AppendFormat("_qa[{0}][0] = '{1}';", i, System.Web.HttpUtility.JavaScriptStringEncode(dr["pregunta_descripcion"].ToString()));
                    sb.AppendLine();
                    sb.AppendFormat("_qa[{0}][5] = {1};", i, dr["posicionamiento"]);
                    sb.AppendLine();

                    // Answers are fetched from the whole table by id, so every answer row of the
                    // question is included no matter where it sits in the table.
                    resp = answersTable.Select(" id_preguntas_prueba = " + dr["id_preguntas_prueba"].ToString());

                    foreach (DataRow drresp in resp)
                    {
                        sb.AppendFormat("_qa[{0}][{1}] = new Array(3);",
                            i,
                            drresp["respuesta_pos"]);
                        sb.AppendLine();
                        sb.AppendFormat("_qa[{0}][{1}][0] = '{2}';",
                            i,
                            drresp["respuesta_pos"],
                            System.Web.HttpUtility.JavaScriptStringEncode(drresp["respuesta_descripcion"].ToString()));
                        sb.AppendLine();
                        sb.AppendFormat("_qa[{0}][{1}][1] = '{2}';",
                            i, 
                            drresp["respuesta_pos"],
                            drresp["id_respuestas_prueba"]);
                        sb.AppendLine();
                        // Index 3 stores the owning question's 1-based position, so client code
                        // can map an answer back to its question.
                        sb.AppendFormat("_qa[{0}][{1}][3] = '{2}';",
                            i,
                            drresp["respuesta_pos"],
                            i);
                        j++;
                        sb.AppendLine();
                    }
                    // i advances only once per distinct question, not once per row.
                    i++;
                }
            }

            sb.AppendLine("</script>");
            ltlAnswersJS.Text = sb.ToString();
        }

        #endregion Private Methods
    }
}

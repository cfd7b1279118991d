/*
 * Runs a capture page for the "BAR" test on which answers are entered, saved, scored or cleared.
 * On the first request the exam and person-process identifiers are read from the query string into
 * session. On every request the page builds three presenters: one for the page itself, one for the
 * task control bctTask1 and one for the redirect control. Each button saves through the task
 * control and then reloads the page data through loadPageData. QuestionsAnswersBarsit receives the
 * section and question data, sets up the task control and writes the questions into a client-side
 * JavaScript array.
 */
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using MultiLanguage.Utils;
namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class BarsitCapture : BasePage, IBarsitCaptureView
    {
        private BarsitCapturePresenter _objPresenter = null;
        private BarsitCaptureTasksPresenter objTaskPresenter = null;
        private RedirectCapturePagesPresenter objRedirectPresenter = null;
        /// <summary>
        /// Backing value for AutoSaveMiutes. A value of zero or below is reported as 10.
        /// </summary>
        private int _autoSaveMinutes;
        #region Session variables

        /// <summary>
        /// These are session keys for the view properties. Each getter unboxes the stored object
        /// directly, so the key must already hold a value of exactly the property's type. For
        /// example, ExamID is stored through its long setter and read back as long.
        /// </summary>
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Query-string values are read only on the first GET. ParseInt returns 0 when the
            // value is missing or not a number, and later postbacks keep the session copies.
            if (!this.IsPostBack)
            {
                this.ExamID = UIUtils.ParseInt(this.Request["ExamID"], 0);
                this.PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
            }

            // Presenters are held in instance fields, and ASP.NET creates a new page object for
            // each request, so they must be rebuilt on postbacks too.
            this.createPresenterObjects();
            // The click handler returns the result of confirm, so cancelling the dialog stops the
            // postback and btnClear_Click never runs.
            btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
        }

        private void createPresenterObjects()
        {
            _objPresenter = new BarsitCapturePresenter(this);
            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            objTaskPresenter = new BarsitCaptureTasksPresenter(bctTask1);
            // The view is initialized before the task control gets its presenter and before the
            // redirect control receives its identifiers.
            _objPresenter.InitializeView();
            
            bctTask1.SetPresenter(objTaskPresenter);
            RedirectControl.PersonProcessID = this.PersonProcessID;
            RedirectControl.TestCode = "BAR";
            RedirectControl.CompanyID = this.CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = this.VacantID;
            // If no recruiter is in session, 0 is used; otherwise the value must be a boxed int.
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId");
            // The redirect presenter handed to the control is the one built after the control's
            // identifiers have been filled in.
            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        /// <summary>
        /// Runs after every button action so the page shows the stored state. The main presenter
        /// binds first, then the task control reloads its own content.
        /// </summary>
        private void loadPageData()
        {
            _objPresenter.BindBarsitCapture();
            bctTask1.LoadControl();
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Saving only happens when at least one answer is entered. The page data is reloaded
            // in both cases.
            int answers = bctTask1.CountAnswers();
            if (answers > 0)
            {
                this.callSaveSections();
                ClientScript.RegisterStartupScript(this.GetType(), "resultsSave", "alert('Los resultados han sido guardados exitosamente.');", true);
            }
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));

            this.loadPageData();
        }

        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            // Unlike Save, this skips the answer-count check and does not reload the page data.
            this.callSaveSections();
        }

        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            int answers = bctTask1.CountAnswers();
            if (answers > 0)
            {
                // Answers are stored first so that whatever handles SaveBarsitCapture works on the
                // saved answers.
                this.callSaveSections();
                SaveBarsitCapture();

                ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
            this.loadPageData();
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            this._objPresenter.Clean_Test();
            this.loadPageData();
            // Forces the update panel to re-render after a partial postback.
            this.updCtrlBarsitCapture.Update();
        }

        protected void btnUnlock_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Does nothing unless a handler is attached to UnlockExam.
            if (UnlockExam != null)
            {
                this.UnlockExam();
                // The button is hidden before the reload, so section setup that reads
                // ShowUnlockButton sees it hidden, as QuestionsAnswersBarsit does.
                this.ShowUnlockButton = false;
                this.loadPageData();
                this.updCtrlBarsitCapture.Update();
            }
        }

        #region IBarsitCaptureView Members

        public int VacantID
        {
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { AddSessionValue(SESSION_VACANTID, value); }
        }

        public string TestTitle
        {
            set { lblTestTitle.Text = value; }
        }

        public event BarsitCaptureSaveHandler SaveBarsitCapture;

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

        public int CandidateID
        {
            get { return (int)GetSessionValue(SESSION_CANDIDATEID); }
            set { AddSessionValue(SESSION_CANDIDATEID, value); }
        }

        public int AutoSaveMiutes
        {
            // Setting 5 gives 5; setting 0 or leaving it unset gives 10.
            get { return (_autoSaveMinutes > 0 ? _autoSaveMinutes : 10); }
            set { _autoSaveMinutes = value; }
        }
        /// <summary>
        /// Every section row is written to the same single task control, so when there are several
        /// rows, the last row's values are the ones that remain. questionsData must be a DataTable,
        /// or the cast throws InvalidCastException.
        /// </summary>
        public void QuestionsAnswersBarsit(object questionsData, DataTable sections)
        {
            IBarsitCaptureTasksView taskView;
            foreach (DataRow row in sections.Rows)
            {
                taskView = this.bctTask1;
                taskView.SectionID = (int)row["id_seccion_cuestionario"];
                taskView.SectionShortInstructions = row["instrucciones_captura_texto"].ToString();
                taskView.SectionPosition = (int)row["posicionamiento"];
                taskView.ShowUnlockSectionButton = this.ShowUnlockButton;
            }
            this.loadScriptArray((DataTable)questionsData);
        }
        public bool PageIsPostBack
        {
            get { return this.IsPostBack; }
        }

        /// <summary>
        /// Three things mark the page read-only: a flag on the task control, a startup call to the
        /// client function DeactivateControls, and a global script variable _setDisable set to '1'.
        /// </summary>
        public void SetDisable()
        {
            bctTask1.ShouldDisable = true;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
            StringBuilder st = new StringBuilder(100);
            st.AppendLine("<script type='text/javascript'>");
            st.AppendLine(" _setDisable='1';");
            st.AppendLine();
            st.AppendLine("</script>");
            LTSetDisable.Text = st.ToString();
        }

        public string CandidateName
        {
            set { this.LblName.Text = value; }
        }
        /// <summary>
        /// The button's own visibility is the stored state, so it persists with the control's view
        /// state rather than in session.
        /// </summary>
        public bool ShowUnlockButton
        {
            get { return this.btnUnlock.Visible; }
            set { this.btnUnlock.Visible = value; }
        }

        public int Calculated_Times
        {
            get { return (int)GetSessionValue(SESSION_CALCULATED_TIMES); }
            set { AddSessionValue(SESSION_CALCULATED_TIMES, value); }
        }

        public int PersonProcessID
        {
            get { return (int)GetSessionValue(SESSION_PROCESSID); }
            set { AddSessionValue(SESSION_PROCESSID, value); }
        }

        public event UnlockExamHandler UnlockExam;


        #endregion

        /// <summary>
        /// Builds the nested client array `_qa[area][question][slot]`. Slot 0 holds the question
        /// position, the question text and the question type; each answer position holds the answer
        /// id and the answer text. The area is always 1. New question arrays are created only when
        /// the question position changes from the previous row, so rows must be grouped by
        /// question. For example, rows (q1,a1), (q1,a2), (q2,a1) create `_qa[1][1]` once with
        /// answers at 1 and 2, then `_qa[1][2]`.
        /// </summary>
        private void loadScriptArray(DataTable answersTable)
        {
            int questAreaType, questIndex, answIndex;
            StringBuilder jscriptAnswersArray = new StringBuilder(1024);


            jscriptAnswersArray.AppendLine("<script type='text/javascript'>");

            jscriptAnswersArray.AppendLine("//***********************************************");
            jscriptAnswersArray.AppendLine("// Answers Array");
            jscriptAnswersArray.AppendLine("//***********************************************");
            jscriptAnswersArray.AppendFormat("var _qa = new Array(1);");
            jscriptAnswersArray.AppendLine();

            var lastQuestionAreaType = 0;
            var lastQuestionSectionIndex = 0;

            foreach (DataRow answerRow in answersTable.Rows)
            {
                questAreaType = 1;
                questIndex = (int)answerRow["posicionamiento_pregunta"];//Posicionamiento
                if (lastQuestionAreaType != questAreaType)
                {
                    jscriptAnswersArray.AppendFormat("_qa[{0}] = new Array(1);", questAreaType);
                    jscriptAnswersArray.AppendLine();

                }
                if (lastQuestionSectionIndex != questIndex)
                {
                    jscriptAnswersArray.AppendFormat("_qa[{0}][{1}] = new Array(1);", questAreaType, questIndex);
                    jscriptAnswersArray.AppendLine();

                    jscriptAnswersArray.AppendFormat("_qa[{0}][{1}][0] = new Array(1);", questAreaType, questIndex);
                    jscriptAnswersArray.AppendLine();

                    // The position is emitted as a quoted string, not a number.
                    jscriptAnswersArray.AppendFormat("_qa[{0}][{1}][0][0] = '{2}';", questAreaType, questIndex, questIndex.ToString());
                    jscriptAnswersArray.AppendLine();

                    // Text is escaped with JavaScriptStringEncode so quotes or line breaks in the
                    // description cannot end the literal.
                    jscriptAnswersArray.AppendFormat("_qa[{0}][{1}][0][1] = '{2}';", questAreaType, questIndex, HttpUtility.JavaScriptStringEncode(answerRow["pregunta_descripcion"].ToString()));
                    jscriptAnswersArray.AppendLine();

                }
                // Written for every row, so later rows of the same question overwrite it with
                // their own type value.
                jscriptAnswersArray.AppendFormat("_qa[{0}][{1}][0][2] = '{2}';", questAreaType, questIndex, answerRow["id_tipo_pregunta"]);
                jscriptAnswersArray.AppendLine();


                answIndex = (int)answerRow["posicionamiento_respuesta"]; //Posicionamiento
                jscriptAnswersArray.AppendFormat("_qa[{0}][{1}][{2}] = new Array(1);", questAreaType, questIndex, answIndex);
                jscriptAnswersArray.AppendLine();

                // The answer id is emitted unquoted, so it becomes a raw JavaScript literal.
                jscriptAnswersArray.AppendFormat("_qa[{0}][{1}][{2}][0] = {3};", questAreaType, questIndex, answIndex, answerRow["id_respuestas_prueba"]);
                jscriptAnswersArray.AppendLine();

                jscriptAnswersArray.AppendFormat("_qa[{0}][{1}][{2}][1] = '{3}';", questAreaType, questIndex, answIndex, HttpUtility.JavaScriptStringEncode(answerRow["respuesta_descripcion"].ToString()));
                jscriptAnswersArray.AppendLine();

                lastQuestionAreaType = questAreaType;
                lastQuestionSectionIndex = questIndex;
            }

            jscriptAnswersArray.AppendLine("</script>");

            // Replaces any earlier script, so only the latest data is sent to the browser.
            this.ltlAnswersJS.Text = jscriptAnswersArray.ToString();

        }

        /// <summary>
        /// Every save path, both manual and automatic, goes through the task control's SaveAnswers.
        /// </summary>
        private void callSaveSections()
        {
            this.bctTask1.SaveAnswers();
        }
        public void EvaluationsBind(DataTable dtContract)
        {
           
        }

    }
}

/*
 * Runs the page where a candidate's answers to the "CP" test are captured, acting as the view that
 * a presenter drives. Every request builds a fresh CPShortCapturePresenter and a redirect
 * presenter in Page_Load. Page_Load runs before any postback click handler in ASP.NET, so
 * _objPresenter is always ready when a click is handled. The buttons raise the view's save,
 * auto-save and activate events, then usually rebind through BindCapture. The presenter returns
 * data through QuestionsAnswersCP, which fills the repeater and writes client-side arrays and
 * helper functions. IDs that must last across postbacks are kept in session keys or hidden fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Text;

using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;
using MultiLanguage.Utils;


namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class CPShortCapture : BasePage, ICPCaptureView
    {
        #region SESSION PROPERTY CONSTANTS

        /// <summary>
        /// Session keys for the ID properties below; each session-backed property reads and writes
        /// under one of these keys.
        /// </summary>
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";


        #endregion


        #region MEMBER VALUES

        /// <summary>
        /// Rebuilt on every request by createPresenterObjects, since the page instance does not
        /// live between postbacks.
        /// </summary>
        private CPShortCapturePresenter _objPresenter;

        /// <summary>
        /// QuestionOrder and MaxAnswer are kept only in plain fields, so they return to their
        /// initial values on each new request.
        /// </summary>
        private int intQuestionOrder = 0;
       private int intMaxAnswers;
        /// <summary>
        /// Read through RowsPerColumn, which turns a value of 0 or less into 10.
        /// </summary>
        public int _rowsPerColumn = 10;


        #endregion

        /// <summary>
        /// Read through AutoSaveMiutes, which turns a value of 0 or less into 5.
        /// </summary>
        private int _autoSaveMinutes;


        private RedirectCapturePagesPresenter objRedirectPresenter;

        #region EVENT HANDLERS

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first GET reads the query string into session; postbacks reuse the stored
            // ExamID and PersonProcessID. A missing or unparsable query value is stored as 0.
            if (!IsPostBack)
            {
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
            

                // The confirm text is localized, and returning false from the confirm cancels the
                // clear postback.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
                
            }

            // This runs on postbacks too, because the click handlers that follow Page_Load raise
            // events and call methods on _objPresenter.
            createPresenterObjects();
        }

        private void createPresenterObjects()
        {
            _objPresenter = new CPShortCapturePresenter(this);
            _objPresenter.InitializeView();

            RedirectControl.PersonProcessID = PersonProcessID;
            RedirectControl.TestCode = "CP";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            // With no "RecruiterId" in session the control gets 0; otherwise the session value is
            // unboxed to int.
            RedirectControl.RecruiterID = (GetSessionValue("RecruiterId") == null ? (int?)0 : (int)GetSessionValue("RecruiterId"));

            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        private void loadPageData()
        {
            _objPresenter.BindCapture();

        }

        /// <summary>
        /// Clears the stored test through the presenter, then rebinds so the page shows the emptied
        /// capture.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            _objPresenter.Clean_Test();
            loadPageData();
        }


        #region SAVE METHODS

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Raising an event with no subscriber would throw, so nothing is saved unless the
            // presenter has subscribed. The page is still rebound below in either case.
            if (CPCaptureSaveHandler != null)
            {
               // A save with no answers counted is refused and a localized message is shown
               // instead. For example, CountAnswers returning 0 shows "Alert.CountAnswers".
               if (_objPresenter.CountAnswers() > 0)
                {            
               
                    CPCaptureSaveHandler();
                    ScriptManager.RegisterStartupScript(this.Page, GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
               
                }
                else
                {
                    ShowMessage(MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CountAnswers"));
                }
            }
            // Rebinds after every save attempt, so the capture reflects what the presenter now
            // holds.
            loadPageData();
        }

        /// <summary>
        /// Saves progress through the auto-save event, without the answer-count check that
        /// btnSave_Click applies, then rebinds and shows the success alert.
        /// </summary>
        protected void btnSaveUnfinished_Click(object sender, EventArgs e)
        {
            if (CPCaptureSaveHandler != null)
            {
                CPCaptureAutoSaveHandler();
                loadPageData();
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
          
            }
        }



        #endregion


        /// <summary>
        /// Raises the activate event and rebinds, so controls disabled by SetDisable or DisableAll
        /// can be redrawn in their new state.
        /// </summary>
        protected void btnDesbloqueo_Click(object sender, ImageClickEventArgs e)
        {
            if (CPActivateTestHandler != null)
            {
                CPActivateTestHandler();
                loadPageData();
            }
        }

        /// <summary>
        /// Unlike the other buttons, this raises only the auto-save event and does not call
        /// loadPageData, so the capture is not rebound.
        /// </summary>
        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            if (CPCaptureAutoSaveHandler != null)
            {
                CPCaptureAutoSaveHandler();
            }
        }

        #endregion


        #region IPCAPTUREVIEW IMPLEMENTATION

        public int QuestionOrder
        {
            get { return this.intQuestionOrder; }
            set { this.intQuestionOrder = value; }
        }

        public int VacantID
        {
            // These getters unbox the session value directly, so the matching setter must already
            // have stored an int under the key during this session.
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { AddSessionValue(SESSION_VACANTID, value); }
        }

        public int TestID
        {
            get { return (int)GetSessionValue(SESSION_TESTID); }
            set { AddSessionValue(SESSION_TESTID, value); }
        }

        public int SectionID
        {
            // The value travels in a hidden field, so it survives postbacks. int.Parse throws if
            // the field is still empty or not numeric.
            get { return int.Parse(hdnSectionID.Value); }
            set { hdnSectionID.Value = value.ToString(); }
        }

        public int ExamID
        {
            get { return (int)GetSessionValue(SESSION_EXAMID); }
            set { AddSessionValue(SESSION_EXAMID, value); }
        }

        public int CandidateID
        {
            get { return (int)GetSessionValue(SESSION_CANDIDATEID); }
            set { AddSessionValue(SESSION_CANDIDATEID, value); }
        }

        public int QuestionarieID
        {
            get { return (int)GetSessionValue(SESSION_QUESTIONARIE_ID); }
            set { AddSessionValue(SESSION_QUESTIONARIE_ID, value); }
        }
        
        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        public string CandidateSex
        {
            get { return hdnCandidateSex.Value; }
            set { hdnCandidateSex.Value = value; }
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        public int RowsPerColumn
        {
            // Example: setting 0 or -3 makes the getter return 10, while setting 4 returns 4.
            get { return _rowsPerColumn > 0 ? _rowsPerColumn : 10; }
            set { _rowsPerColumn = value; }
        }

        public int MaxAnswer
        {
            get { return intMaxAnswers; }
            set { intMaxAnswers = value; }
        }

        public int NumberOfQuestions
        {
            // Stored in a hidden field. QuestionsAnswersCP sets it once from the row count, then
            // loadScriptArray replaces it with the number of distinct questions.
            get { return int.Parse(hdnNumQuestions.Value); }
            set { hdnNumQuestions.Value = value.ToString(); }
        }

        public string TestTitle
        {
            get;
            set;
        }

        public string SectionTitle
        {
            get;
            set;
        }

        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value.ToString(); }
        }

        public string SectionLongInstructiones
        {
            get;
            set;
        }

        public int AutoSaveMiutes
        {
            get { return _autoSaveMinutes > 0 ? _autoSaveMinutes : 5; }
            set { _autoSaveMinutes = value; }
        }

        /// <summary>
        /// Binds the answer repeater, then writes the client-side question/answer array and, for
        /// question type "3", the letter helpers. questionsData must be a DataTable, because it is
        /// cast without a check.
        /// </summary>
        public void QuestionsAnswersCP(
            object questionsData,
            DataTable answersData)
        {
            repAnswersQuestions.DataSource = answersData;
            repAnswersQuestions.DataBind();

            // Provisional row count; loadScriptArray overwrites it. For example, 3 questions with
            // 2 answers each give 6 here, then 3 after loadScriptArray.
            NumberOfQuestions = ((DataTable)questionsData).Rows.Count;

            loadScriptArray((DataTable)questionsData);

            RegisterLetterToValScripts((DataTable)questionsData);
        }

        public void SetDisable()
        {
            // SetDisable, DisableAll and SetEnabled all register under the key "Deshabilitar".
            // ScriptManager keeps only the first script registered for a given type and key, so
            // only one of these calls takes effect per request.
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "Deshabilitar", "DeactivateControls();", true);

            System.Text.StringBuilder sb = new System.Text.StringBuilder(100);
            sb.AppendLine("<script type='text/javascript'>");


            // Writes a global client flag through the LTSetDisable literal, which scripts on the
            // page can read after the startup call.
            sb.AppendLine(" _setDisable='1';");


            sb.AppendLine();
            sb.AppendLine("</script>");

            this.LTSetDisable.Text = sb.ToString();
        }

        public void DisableAll()
        {
            // Same as SetDisable, except that it calls DeactivateAllControls on the client.
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "Deshabilitar", "DeactivateAllControls();", true);

            System.Text.StringBuilder sb = new System.Text.StringBuilder(100);
            sb.AppendLine("<script type='text/javascript'>");


            sb.AppendLine(" _setDisable='1';");


            sb.AppendLine();
            sb.AppendLine("</script>");

            this.LTSetDisable.Text = sb.ToString();
        }

        public void SetEnabled()
        {
            // Re-enables controls on the client. Only the registered script reaches the page,
            // because the builder below is never assigned to a control.
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "Deshabilitar", "ActivateControls();", true);

            System.Text.StringBuilder sb = new System.Text.StringBuilder(100);
            sb.AppendLine("<script type='text/javascript'>");


            sb.AppendLine(" _setDisable='1';");


            sb.AppendLine();
            sb.AppendLine("</script>");
        }

        public void ShowMessage()
        {

            // Calls a client-side ShowMessage function under the same "Mensaje" key used by the
            // save alerts.
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "Mensaje", "ShowMessage();", true);
        }

        public bool ShowUnlockButton
        {
            set { btnDesbloqueo.Visible = value; }
        }

        #endregion







        /// <summary>
        /// Reads two posted fields for one answer, named "hdnanswer" and "answer" plus fieldName.
        /// For example, fieldName "12" reads "hdnanswer12" and "answer12".
        /// </summary>
        public string[] GetValueAnswer(string fieldName)
        {
            string[] answerValues = new string[2];
            string radioHidden = "hdnanswer";
            string radioAnswer = "answer";

            answerValues[0] = Request[radioHidden + fieldName];
            answerValues[1] = Request[radioAnswer + fieldName];
            // When both fields are absent or empty, both slots are set to null, so empty strings
            // become null. If only one field has a value, both slots are returned as posted.
            if (string.IsNullOrEmpty(answerValues[0]) && string.IsNullOrEmpty(answerValues[1]))
            {
                answerValues[0] = null;
                answerValues[1] = null;
            }

            return answerValues;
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



        /// <summary>
        /// The presenter is expected to subscribe to these events; every raise in this class is
        /// guarded by a null check.
        /// </summary>
        public event CPCaptureSaveHandler CPCaptureSaveHandler;
        public event CPActivateTestHandler CPActivateTestHandler;
        public event CPCaptureAutoSaveHandler CPCaptureAutoSaveHandler;

        #region PRIVATE METHODS

        public int counter = 1;

        /// <summary>
        /// Builds the client array _qa, indexed by question position. Slot 0 of each question holds
        /// [description, position], and each later slot holds [answer text, id_respuestas_prueba].
        /// Rows must arrive grouped by posicionamiento.
        /// </summary>
        private void loadScriptArray(DataTable answersTable)
        {
            int questionPosition;

            int previousQuestionPosition = 0;
            int currentPossibleAnswerPosition;

            int numberOfQuestions = 0;

            StringBuilder sb = new StringBuilder(1024);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine("//***********************************************");
            sb.AppendLine("// Answers Array");
            sb.AppendLine("//***********************************************");
            sb.AppendFormat("var _qa = new Array(1);");
            sb.AppendLine();


            foreach (DataRow row in answersTable.Rows)
            {
                questionPosition = (int)row["posicionamiento"];

                // A new question starts only when the position differs from the previous row's. If
                // a position reappears after another one, _qa[pos] is recreated, which drops its
                // earlier answers and counts it twice.
                if (previousQuestionPosition != questionPosition)
                {
                    // JavaScriptStringEncode escapes quotes and control characters so the text
                    // cannot break the single-quoted JS literal below.
                    string  questionDescription =HttpUtility.JavaScriptStringEncode(row["pregunta_descripcion"].ToString());
                        
                    sb.AppendFormat("_qa[{0}] = new Array(1);", questionPosition);
                    sb.AppendLine();

                    sb.AppendFormat("_qa[{0}][0] = new Array(1);", questionPosition);
                    sb.AppendLine();

                    sb.AppendFormat("_qa[{0}][0][0] = '{1}';", questionPosition, questionDescription);
                    sb.AppendLine();
                    
                    sb.AppendFormat("_qa[{0}][0][1] = {1};", questionPosition, row["posicionamiento"].ToString());
                    sb.AppendLine();

                    numberOfQuestions++;
                }

                // Answers go into the slot given by respuesta_pos, so a respuesta_pos of 0 would
                // replace the question header. Example: position 4, respuesta_pos 2 and id 87 give
                // "_qa[4][2][1] = 87;".
                currentPossibleAnswerPosition = (int)row["respuesta_pos"];

                sb.AppendFormat("_qa[{0}][{1}] = new Array(1);", questionPosition, currentPossibleAnswerPosition);
                sb.AppendLine();

                sb.AppendFormat("_qa[{0}][{1}][0] = '{2}';", questionPosition, currentPossibleAnswerPosition, HttpUtility.JavaScriptStringEncode(row["respuesta_descripcion"].ToString()));
                sb.AppendLine();

                sb.AppendFormat("_qa[{0}][{1}][1] = {2};", questionPosition, currentPossibleAnswerPosition, row["id_respuestas_prueba"]);
                sb.AppendLine();

                previousQuestionPosition = questionPosition;
            }

            sb.AppendLine("</script>");

            ltlAnswersJS.Text = sb.ToString();

            // Counts distinct question positions, not rows, and overwrites the value set in
            // QuestionsAnswersCP.
            NumberOfQuestions = numberOfQuestions;
        }

        /// <summary>
        /// Genera los scripts necesarios para cada tipo de pregunta
        /// </summary>
        public void GenerateScriptForQuestionType(string questionType)
        {
            // Emits two client functions whose names end with questionType, for example
            // getValueFromLetter3 and getLetterFromVal3. They convert between the localized
            // true/false letters and the values 1/0.
            StringBuilder getValue = new StringBuilder(1024);
            StringBuilder getLetter = new StringBuilder(1024);

            #region Script getValueFromLetter_
            getValue.AppendLine("function getValueFromLetter" + questionType + "(val) ");
            getValue.AppendLine("{");
            getValue.AppendLine("\tvar numVal = 0;");
            getValue.AppendLine("\tswitch (val) {");
            getValue.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.CPQuestLetr.True."+questionType));
            getValue.AppendLine();
            getValue.AppendFormat("\t\tcase '{0}': numVal = 0; break;", MultiLangUtils.GetString("Label.CPQuestLetr.False." + questionType));
            getValue.AppendLine();
            // Any letter that matches neither localized value maps to -1. In the reverse function,
            // any value other than 1 or 0 maps to an empty string.
            getValue.AppendLine("\t\tdefault: numVal = -1; break;");
            getValue.AppendLine("\t}");
            getValue.AppendLine("\treturn numVal;");
            getValue.AppendLine("}");

            // The registration key includes questionType, so each type's functions are registered
            // at most once per request.
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "getValueFromLetter"+questionType, getValue.ToString(), true);
            #endregion

            #region Script getLetterFromVal_
            getLetter.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            getLetter.AppendLine("{");
            getLetter.AppendLine("\tvar letter = '';");
            getLetter.AppendLine("\tswitch (val) {");
            getLetter.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.CPQuestLetr.True." + questionType));
            getLetter.AppendLine();
            getLetter.AppendFormat("\t\tcase 0: letter = '{0}'; break;", MultiLangUtils.GetString("Label.CPQuestLetr.False." + questionType));
            getLetter.AppendLine();
            getLetter.AppendLine("\t\tdefault: letter = ''; break;");
            getLetter.AppendLine("\t}");
            getLetter.AppendLine("\treturn letter;");
            getLetter.AppendLine("}");

            ScriptManager.RegisterStartupScript(this.Page, GetType(), "getLetterFromVal"+questionType, getLetter.ToString(), true);  
            #endregion
        }

        /// <summary>
        /// Only the first row's id_tipo_pregunta is checked, so a mixed table is treated as that
        /// row's type. An empty table, or any type other than "3", registers no helpers.
        /// </summary>
        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            if (questiosData.Rows.Count > 0)
            {
                string questionType = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                if (questionType == "3")
                    GenerateScriptForQuestionType(questionType);
            }
        }

        
        #endregion
    }

}

/*
 * Code-behind for a capture page that implements ICPCaptureView for CPCapturePresenter. On the
 * first request it copies ExamID and PersonProcessID from the query string into session. On every
 * request it builds a new presenter and configures the redirect control, because neither survives
 * a postback. The buttons raise the view's save, auto-save and unlock events and then rebind
 * through BindCapture. Question and answer rows are written into a JavaScript array _qa, and for
 * question type "3" localized true/false letter converters are registered. Ids live in session,
 * while the section, question count and candidate sex round-trip in hidden fields.
 */
using System;
using System.Web.UI;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;
using System.Data;
using System.Text;
using DORBETRA.Olympus.Presenters.Utils;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class CPCapture : BasePage, ICPCaptureView
    {
        #region Private Members

        /// <summary>
        /// Session keys for the view's ids. The getters below unbox these values directly, so each
        /// key must already be stored in the session or the cast throws.
        /// </summary>
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";

        #endregion

        #region Private members

        private int intQuestionOrder = 0;

        private DORBETRA.Olympus.Presenters.ProcessTracking.CPCapturePresenter _objPresenter;

        /// <summary>
        /// Read through RowsPerColumn, which replaces a value of 0 or less with 10.
        /// </summary>
        public int _rowsPerColumn = 10;
        public int counter = 1;
        private int intMaxAnswers;
        private int _autoSaveMinutes;

        private DORBETRA.Olympus.Presenters.ProcessTracking.RedirectCapturePagesPresenter objRedirectPresenter;

        #endregion

        #region Events

        /// <summary>
        /// Backing delegates for the events declared further down. The button handlers test them
        /// for null before invoking them, because nothing may have subscribed.
        /// </summary>
        private CPCaptureSaveHandler CPCaptureSaveHandlerEvent;

        private CPActivateTestHandler CPActivateTestHandlerEvent;

        private CPCaptureAutoSaveHandler CPCaptureAutoSaveHandlerEvent;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // UIUtils.ParseInt with default 0 turns a missing or non-numeric query value into
                // 0 before it is stored in session.
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
                // Adds a client-side confirm with the localized text, so cancelling the dialog
                // stops the clear postback.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }

            // Runs on postbacks too, because the presenter and the redirect wiring are not kept
            // between requests; the click handlers that run later in the page cycle rely on it.
            createPresenterObjects();
        }

        private void createPresenterObjects()
        {
            // InitializeView is called on every request, right after the presenter is constructed
            // with this view.
            _objPresenter = new CPCapturePresenter(this);
            _objPresenter.InitializeView();

            // PersonProcessID and VacantID come from session, so on a first request
            // PersonProcessID must already have been set in Page_Load.
            RedirectControl.PersonProcessID = PersonProcessID;
            RedirectControl.TestCode = "CP";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            // A missing RecruiterId session value becomes 0.
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId");

            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);               
        }

        private void loadPageData()
        {
            _objPresenter.BindCapture();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the stored results first, then rebinds so the page shows the emptied test.
            _objPresenter.Clean_Test();
            loadPageData();            
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The success alert is registered only when a save handler exists, but the page
            // rebinds either way.
            if (CPCaptureSaveHandlerEvent != null)
            {
                CPCaptureSaveHandlerEvent();
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
            }
            loadPageData();
        }

        protected void btnSaveUnfinished_Click(object sender, EventArgs e)
        {
            if (CPCaptureSaveHandlerEvent != null)
            {
                CPCaptureAutoSaveHandlerEvent();
                loadPageData();
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
            }
        }

        protected void btnDesbloqueo_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // Rebinds only when an unlock handler was attached.
            if (CPActivateTestHandlerEvent != null)
            {
                CPActivateTestHandlerEvent();
                loadPageData();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Consecutive to the page
        /// </summary>
        public int QuestionOrder
        {
            get
            {
                return intQuestionOrder;
            }
            set
            {
                intQuestionOrder = value;
            }
        }

        public int VacantID
        {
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
            // The section id round-trips in a hidden field, and an empty field makes Int32.Parse
            // throw.
            get { return Int32.Parse(hdnSectionID.Value); }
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

        /// <summary>
        /// Candidate Name
        /// </summary>
        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        public string CandidateSex
        {
            get { return hdnCandidateSex.Value; }
            set { hdnCandidateSex.Value = value; }
        }

        /// <summary>
        /// Boolean flag that states if the current page is a postback
        /// </summary>
        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        /// <summary>
        /// Limit of Rows per Column
        /// Default = 10
        /// </summary>
        public int RowsPerColumn
        {
            // Example: with _rowsPerColumn at 0 or -1 this returns 10; any positive value is
            // returned as is.
            get { return this._rowsPerColumn > 0 ? this._rowsPerColumn : 10; }
            set { _rowsPerColumn = value; }
        }

        public int MaxAnswer
        {
            get { return intMaxAnswers; }
            set { intMaxAnswers = value; }
        }

        public int NumberOfQuestions
        {
            get { return Int32.Parse(hdnNumQuestions.Value); }
            set { hdnNumQuestions.Value = value.ToString(); }
        }

        public string TestTitle { get; set; }

        public string SectionTitle { get; set; }

        public string SectionShortInstructions { set { lblShortInstruct.Text = value.ToString(); } }

        public string SectionLongInstructiones { get; set; }

        public int AutoSaveMiutes
        {
            // A value of 0 or less means the 5-minute default.
            get { return _autoSaveMinutes > 0 ? this._autoSaveMinutes : 5; }
            set { _autoSaveMinutes = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Setup a table with the data returned from the data layer and binds it to the control view
        /// </summary>
        /// <param name="questionsData">The questions whose tag is "questionsData". Table containing the questions data</param>
        /// <param name="answersData">The answers whose tag is "answersData". Table containing the answers data</param>
        public void QuestionsAnswersCP(object questionsData, DataTable answersData)
        {
            // Bind Answers
            repAnswersQuestions.DataSource = answersData;
            // The answers table feeds the repeater. questionsData, which must be a DataTable,
            // drives the script array and the letter helpers.
            repAnswersQuestions.DataBind();
            DataTable questionsTable = (DataTable)questionsData;
            // This row count is provisional, because loadScriptArray replaces it with the number
            // of question positions it finds.
            NumberOfQuestions = questionsTable.Rows.Count;

            loadScriptArray((DataTable)questionsData);
            RegisterLetterToValScripts(questionsTable);
        }

        public void SetDisable()
        {
            // Calls the client function and sets _setDisable to '1' through the literal, so
            // scripts that read that flag see the page as locked. SetDisable, DisableAll and
            // SetEnabled share the script key "Deshabilitar", and a key already registered in a
            // request is not registered again, so only the first of them called in a request takes
            // effect.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
            System.Text.StringBuilder strScript = new System.Text.StringBuilder(100);
            strScript.AppendLine("<script type='text/javascript'>");
            strScript.AppendLine(" _setDisable='1';");
            strScript.AppendLine("");
            strScript.AppendLine("</script>");
            LTSetDisable.Text = strScript.ToString();
        }

        public void DisableAll()
        {
            // Works like SetDisable but calls DeactivateAllControls on the client.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateAllControls();", true);
            System.Text.StringBuilder strScript = new System.Text.StringBuilder(100);
            strScript.AppendLine("<script type='text/javascript'>");
            strScript.AppendLine(" _setDisable='1';");
            strScript.AppendLine("");
            strScript.AppendLine("</script>");
            LTSetDisable.Text = strScript.ToString();
        }

        public void SetEnabled()
        {
            // Registers ActivateControls under the same key used for disabling.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "ActivateControls();", true);
            System.Text.StringBuilder strScript = new System.Text.StringBuilder(100);
            strScript.AppendLine("<script type='text/javascript'>");
            strScript.AppendLine(" _setDisable='1';");
            strScript.AppendLine("");
            strScript.AppendLine("</script>");
        }

        public void ShowMessage()
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "ShowMessage();", true);
        }

        public bool ShowUnlockButton
        {
            set { this.btnDesbloqueo.Visible = value; }
        }

        /// <summary>
        /// Reads two posted fields whose names share the given suffix; for example, fieldName "7"
        /// reads "hdnanswer7" and "answer7". Both entries become null only when both values are
        /// missing or empty, and if only one is empty, its empty string is kept.
        /// </summary>
        public string[] GetValueAnswer(string fieldName)
        {
            string[] values = new string[2];

            string hdnAnswerName = "hdnanswer";

            string txtAnswerName = "answer";

            values[0] = Request[hdnAnswerName + fieldName];
            values[1] = Request[txtAnswerName + fieldName];

            if (String.IsNullOrEmpty(values[0]) && String.IsNullOrEmpty(values[1]))
            {
                values[0] = null;
                values[1] = null;
            }

            return values;
        }

        #region Properties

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

        #region Events Implementation

        /// <summary>
        /// Explicit accessors store subscribers in the private delegates, which the click handlers
        /// invoke.
        /// </summary>
        public event CPCaptureSaveHandler CPCaptureSaveHandler
        {
            add { CPCaptureSaveHandlerEvent += value; }
            remove { CPCaptureSaveHandlerEvent -= value; }
        }

        public event CPActivateTestHandler CPActivateTestHandler
        {
            add { CPActivateTestHandlerEvent += value; }
            remove { CPActivateTestHandlerEvent -= value; }
        }

        public event CPCaptureAutoSaveHandler CPCaptureAutoSaveHandler
        {
            add { CPCaptureAutoSaveHandlerEvent += value; }
            remove { CPCaptureAutoSaveHandlerEvent -= value; }
        }
        #endregion


        #endregion

        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            //Ncessary for the autosave control.
            if (CPCaptureAutoSaveHandlerEvent != null)
            {
                // Raises the auto-save event without rebinding or showing an alert, unlike the
                // save buttons.
                CPCaptureAutoSaveHandlerEvent();
            }
        }
        #region Private
        //Load data in a JavaScript array
        private void loadScriptArray(DataTable answersTable)
        {

            // Receives questionsData, whose rows each pair one question with one answer and must
            // arrive grouped by posicionamiento.
            int currentQuestionPosition, lastQuestionPosition, responseQuestionPos;

            int questionsNumber = 0;

            StringBuilder strScript = new StringBuilder(1024);

            strScript.AppendLine("<script type='text/javascript'>");
            strScript.AppendLine("//***********************************************");
            strScript.AppendLine("// Answers Array");
            strScript.AppendLine("//***********************************************");
            strScript.AppendFormat("var _qa = new Array(1);");
            strScript.AppendLine();
            // Starts at 0, so a position of 0 on the first row is treated as a continuation and
            // gets no question entry.
            lastQuestionPosition = 0;
            responseQuestionPos = 0;
            string questionDescription;
            foreach (DataRow r in answersTable.Rows)
            {
                currentQuestionPosition = (int)r["posicionamiento"];
                //Mientras que la pregunta sea la misma, se guardan las respuestas
                if (lastQuestionPosition != currentQuestionPosition)
                {
                    // A new question entry is written only when the position differs from the
                    // previous row's. Example: rows (1,1), (1,2), (2,1) as (posicionamiento,
                    // respuesta_pos) emit _qa[1][0] = [description, 1], _qa[1][1], _qa[1][2], then
                    // _qa[2][0] and _qa[2][1], and count 2 questions. A position that reappears
                    // after another is counted again and its array is recreated. The text is
                    // escaped so quotes and line breaks cannot end the single-quoted literal.
                    questionDescription = System.Web.HttpUtility.JavaScriptStringEncode(r["pregunta_descripcion"].ToString());
                    //Se guarda la descripcion de la pregunta
                    strScript.AppendFormat("_qa[{0}] = new Array(1);", currentQuestionPosition);
                    strScript.AppendLine();

                    strScript.AppendFormat("_qa[{0}][0] = new Array(1);", currentQuestionPosition);
                    strScript.AppendLine();
                    strScript.AppendFormat("_qa[{0}][0][0] = '{1}';", currentQuestionPosition, questionDescription);
                    strScript.AppendLine();
                    strScript.AppendFormat("_qa[{0}][0][1] = {1};", currentQuestionPosition, r["posicionamiento"].ToString());
                    strScript.AppendLine();

                    questionsNumber++;
                }

                responseQuestionPos = (int)r["respuesta_pos"];
                //se guarda la respuesta
                strScript.AppendFormat("_qa[{0}][{1}] = new Array(1);", currentQuestionPosition, responseQuestionPos);
                strScript.AppendLine();
                strScript.AppendFormat("_qa[{0}][{1}][0] = '{2}';", currentQuestionPosition, responseQuestionPos, System.Web.HttpUtility.JavaScriptStringEncode(Convert.ToString(r["respuesta_descripcion"])));
                strScript.AppendLine();
                // The answer id is written unquoted, as a JavaScript number.
                strScript.AppendFormat("_qa[{0}][{1}][1] = {2};", currentQuestionPosition, responseQuestionPos, r["id_respuestas_prueba"]);
                strScript.AppendLine();

                lastQuestionPosition = currentQuestionPosition;
            }

            strScript.AppendLine("</script>");
            ltlAnswersJS.Text = strScript.ToString();

            // Overwrites the count that QuestionsAnswersCP set from the row total.
            NumberOfQuestions = questionsNumber;
        }

        public void GenerateScriptForQuestionType(string questionType)
        {
            StringBuilder strScriptValLetterFunc = new StringBuilder(1024);
            StringBuilder strScriptLetterValFunc = new StringBuilder(1024);
            // The true and false letters come from resource strings keyed by question type.
            string[] trueFalseCodes = new string[]
            {
                MultiLanguage.Utils.MultiLangUtils.GetString("Label.CPQuestLetr.True." + questionType),
                MultiLanguage.Utils.MultiLangUtils.GetString("Label.CPQuestLetr.False." + questionType)
            };

            // Maps the true letter to 1, the false letter to 0 and anything else to -1. The
            // function's name carries the type, for example getValueFromLetter3.
            strScriptValLetterFunc.AppendLine("function getValueFromLetter" + questionType + "(val) ");
            strScriptValLetterFunc.AppendLine("{");
            strScriptValLetterFunc.AppendLine("\tvar numVal = 0;");
            strScriptValLetterFunc.AppendLine("\tswitch (val) {");
            strScriptValLetterFunc.AppendFormat("\t\tcase '{0}': numVal = 1; break;", trueFalseCodes[0]);
            strScriptValLetterFunc.AppendLine();
            strScriptValLetterFunc.AppendFormat("\t\tcase '{0}': numVal = 0; break;", trueFalseCodes[1]);
            strScriptValLetterFunc.AppendLine();
            strScriptValLetterFunc.AppendLine("\t\tdefault: numVal = -1; break;");
            strScriptValLetterFunc.AppendLine("\t}");
            strScriptValLetterFunc.AppendLine("\treturn numVal;");
            strScriptValLetterFunc.AppendLine("}");
            // The script key includes the type, so each function is registered once per request.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "getValueFromLetter" + questionType, strScriptValLetterFunc.ToString(), true);

            // The reverse function maps 1 and 0 back to the letters and any other value to an
            // empty string.
            strScriptLetterValFunc.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            strScriptLetterValFunc.AppendLine("{");
            strScriptLetterValFunc.AppendLine("\tvar letter = '';");
            strScriptLetterValFunc.AppendLine("\tswitch (val) {");
            strScriptLetterValFunc.AppendFormat("\t\tcase 1: letter = '{0}'; break;", trueFalseCodes[0]);
            strScriptLetterValFunc.AppendLine();
            strScriptLetterValFunc.AppendFormat("\t\tcase 0: letter = '{0}'; break;", trueFalseCodes[1]);
            strScriptLetterValFunc.AppendLine();
            strScriptLetterValFunc.AppendLine("\t\tdefault: letter = ''; break;");
            strScriptLetterValFunc.AppendLine("\t}");
            strScriptLetterValFunc.AppendLine("\treturn letter;");
            strScriptLetterValFunc.AppendLine("}");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "getLetterFromVal" + questionType, strScriptLetterValFunc.ToString(), true);

        }

        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            // Only the first row's question type is checked, and only type "3" gets the helpers;
            // an empty table registers nothing.
            if (questiosData.Rows.Count > 0)
            {
                string questType = questiosData.Rows[0]["id_tipo_pregunta"].ToString();

                if (questType == "3")
                    GenerateScriptForQuestionType(questType);
            }
        }

        #endregion


    }
}

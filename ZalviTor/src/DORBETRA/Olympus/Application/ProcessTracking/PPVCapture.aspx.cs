/*
 * Serves the capture page for a "PPV" test and acts as the view for PPVCapturePresenter. On the
 * first load it stores ExamID and PersonProcessID from the query string in session. On every
 * request it builds a new presenter and configures RedirectControl. Most identifiers live in
 * session, while section ID and question count travel in hidden fields across postbacks. The
 * presenter fills the page through QuestionsAnswers and the enable or disable methods. The buttons
 * raise CaptureSaveHandler or ActivateTestHandler, and most of them re-initialize the presenter
 * afterwards so the page reloads the saved state.
 */
using System;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class PPVCapture : BasePage, IPPVCaptureView
    {
        #region "Session Vars"

        /// <summary>
        /// Name of the Vacant Session Variable
        /// </summary>
        private const string SESSION_VACANTID = "Session.VacantID";

        /// <summary>
        /// Name of the Exam Session Variable
        /// </summary>
        private const string SESSION_EXAMID = "Session.ExamID";

        /// <summary>
        /// Name of the Test Session Variable
        /// </summary>
        private const string SESSION_TESTID = "Session.TestID";

        /// <summary>
        /// Name of the Candidate Session Variable
        /// </summary>
        private const string SESSION_CANDIDATEID = "Session.CandidateID";

        /// <summary>
        /// Name of the Calculated Times Session Variable
        /// </summary>
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";

        /// <summary>
        /// Name of the Questionnaire Session Variable
        /// </summary>
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";

        /// <summary>
        /// Name of the Process Session Variable
        /// </summary>
        private const string SESSION_PROCESSID = "Session.PersonProcessID";

        #endregion

        #region "Componentes"
        /// <summary>
        /// Reference to the Presenter Object
        /// </summary>
        private PPVCapturePresenter objPresenter;

        /// <summary>
        /// Reference to the Redirect Presenter Object
        /// </summary>
        private RedirectCapturePagesPresenter objRedirectPresenter;

        /// <summary>
        /// Reference to Maximum number number of answers per question
        /// </summary>
        private int intMaxAnswers;

        #endregion

        #region "Properties"

        /// <summary>
        /// Unlike the identifiers below, this value lives only in an instance field and is not kept
        /// between requests.
        /// </summary>
        public int QuestionOrder
        {
            get { return intQuestionOrder; }
            set { intQuestionOrder = value; }
        }

        /// <summary>
        /// Backed by session, so the value survives postbacks and other pages that use the same
        /// session key.
        /// </summary>
        public int CandidateID
        {
            get { return (int)GetSessionValue(PPVCapture.SESSION_CANDIDATEID); }
            set { AddSessionValue(SESSION_CANDIDATEID, value); }
        }
        #endregion

        #region "Metodos Privados"

        /// <summary>
        /// Load the array in JS done with Answers.
        /// </summary>
        /// <param name="answersTable"></param>
        private void loadScriptArray(DataTable answersTable)
        {
            int ind, currCodigo;
            //build arrays to All posbible answers in a variable or file

            ind = 1;
            // Builds an inline script block that defines the _qa array, which client script reads
            // to draw questions and answers.
            StringBuilder sb = new StringBuilder(1024);
            sb = new StringBuilder(1024);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine("//***********************************************");
            sb.AppendLine("// Answers Array");
            sb.AppendLine("//***********************************************");
            // JavaScript arrays grow when a higher index is assigned, so the size 2 is only an
            // initial length.
            sb.AppendLine("var _qa = new Array(2);");

            DataRow[] arr_respuestas;

            // Questions are numbered from 1 in the order they first appear, so _qa[0] is never
            // filled here.
            int col_pos = 1;

            currCodigo = 0;

            foreach (DataRow r in answersTable.Rows)
            {
                // A new question is detected only when the ID differs from the previous row, so
                // rows for one question must be adjacent. For IDs 7, 7, 9, question 7 becomes
                // _qa[1] and question 9 becomes _qa[2].
                if (currCodigo != Convert.ToInt32(r["id_preguntas_prueba"]))
                {
                    currCodigo = Convert.ToInt32(r["id_preguntas_prueba"]);
                    sb.AppendFormat("_qa[{0}] = new Array(2);", col_pos);
                    sb.AppendLine();
                    // JavaScriptStringEncode escapes quotes and control characters so the text can
                    // sit inside the single-quoted literal.
                    sb.AppendFormat("_qa[{0}][0] = '{1}';", col_pos, HttpUtility.JavaScriptStringEncode(r["pregunta_descripcion"].ToString()));
                    sb.AppendLine();

                    // Written without quotes, so the client receives this value as a bare
                    // expression, normally a number.
                    sb.AppendFormat("_qa[{0}][5] = {1};", col_pos, r["posicionamiento"]);
                    sb.AppendLine();

                    // Collects every answer row for this question, including the current row, from
                    // the whole table.
                    arr_respuestas = answersTable.Select(" id_preguntas_prueba = " + r["id_preguntas_prueba"].ToString());

                    foreach (DataRow x in arr_respuestas)
                    {
                        // Each answer is stored at its own respuesta_pos index under the question.
                        // Index 0 holds the answer text, 1 its ID and 3 the question's column
                        // number.
                        sb.AppendFormat("_qa[{0}][{1}] = new Array(3);", col_pos, x["respuesta_pos"]);
                        sb.AppendLine();

                        sb.AppendFormat("_qa[{0}][{1}][0] = '{2}';", col_pos, x["respuesta_pos"], HttpUtility.JavaScriptStringEncode(x["respuesta_descripcion"].ToString()));
                        sb.AppendLine();

                        sb.AppendFormat("_qa[{0}][{1}][1] = '{2}';", col_pos, x["respuesta_pos"], HttpUtility.JavaScriptStringEncode(x["id_respuestas_prueba"].ToString()));
                        sb.AppendLine();

                        //Columna en la que se vera (grilla donde aparecera tambien los puntajes y las alternativas) las respuestas
                        sb.AppendFormat("_qa[{0}][{1}][3] = '{2}';", col_pos, x["respuesta_pos"], col_pos);
                        ind++;
                        sb.AppendLine();
                    }
                    // Advances only after a new question has been written, keeping the numbering
                    // dense.
                    col_pos++;
                }
            }

            sb.AppendLine("</script>");
            // The literal renders the script into the page as-is.
            ltlAnswersJS.Text = sb.ToString();
        }

        #endregion

        #region "Delegates"

        /// <summary>
        /// Raised by the save buttons with a flag: false for a normal save, true for the unfinished
        /// and auto-save paths.
        /// </summary>
        public event CaptureSaveHandler CaptureSaveHandler;
        public event SaveHandler ActivateTestHandler;
        #endregion


        #region "Page Methods"

        /// <summary>
        /// Load event of the Page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {


            //Si la pagina no es Postback
            if (!IsPostBack)
            {
                //Reads Query variables and loads to session
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                // Like ExamID, the query value passes through UIUtils.ParseInt with 0 as the
                // fallback argument before it is put in session.
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
                // The confirmation text comes from the multi-language resources. If the user
                // cancels, the click is stopped before the postback.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }

            // Runs on every request, including postbacks, because the page object and its
            // presenter fields are rebuilt for each request.
            createPresenterObjects();

        }

        /// <summary>
        /// Creates the Objects needed (Presenter)
        /// </summary>
        private void createPresenterObjects()
        {
            // The presenter receives this page as its view along with the postback flag.
            objPresenter = new PPVCapturePresenter(this, IsPostBack);
            objPresenter.Initialize();

            // RedirectControl needs these values before its presenter is attached. The recruiter
            // ID falls back to 0 when no "RecruiterId" session value exists.
            RedirectControl.PersonProcessID = PersonProcessID;
            RedirectControl.TestCode = "PPV";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId");

            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            // The presenter is created from the control and then handed back to it, linking the
            // two in both directions.
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        #endregion

        #region "Events"

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the stored test and then re-initializes, so the page shows the emptied state.
            objPresenter.CleanTest();
            objPresenter.Initialize();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (this.CaptureSaveHandler != null)
            {
                // After saving, an alert is shown and the presenter reloads the page data.
                this.CaptureSaveHandler(false);
                this.ExecuteScriptInUpdatePanel("alert('Datos Guardados con Éxito!');");

                objPresenter.Initialize();
            }
        }

        protected void btnSaveUnfinished_Click(object sender, EventArgs e)
        {
            if (this.CaptureSaveHandler != null)
            {
                // Unlike the normal save, this path passes true and reloads the data before
                // queuing the alert.
                this.CaptureSaveHandler(true);
                objPresenter.Initialize();
                this.ExecuteScriptInUpdatePanel("alert('Datos Guardados con Éxito!');");
            }
        }

        protected void btnDesbloqueo_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (this.ActivateTestHandler != null)
            {
                this.ActivateTestHandler();
                objPresenter.Initialize();
            }
        }

        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            // Auto-save passes true like the unfinished save, but shows no alert and does not
            // reload the presenter.
            if (this.CaptureSaveHandler != null)
                this.CaptureSaveHandler(true);
        }

        #endregion

        #region "IPPVCaptureView Implementation"

        public int TestID
        {
            get { return (int)GetSessionValue(SESSION_TESTID); }
            set { AddSessionValue(SESSION_TESTID, value); }
        }

        public int SectionID
        {
            set { hdnSectionID.Value = value.ToString(); }
            // Read back from a hidden field, so the value survives postbacks. int.Parse needs the
            // field to contain a number.
            get { return int.Parse(hdnSectionID.Value); }
        }

        public int ExamID
        {
            set { AddSessionValue(SESSION_EXAMID, value); }
            get { return (int)GetSessionValue(SESSION_EXAMID); }
        }

        public int QuestionnarieID
        {
            set { AddSessionValue(SESSION_QUESTIONARIE_ID, value); }
            get { return (int)GetSessionValue(SESSION_QUESTIONARIE_ID); }
        }


        public int PersonProcessID
        {
            set { AddSessionValue(SESSION_PROCESSID, value); }
            get { return (int)GetSessionValue(SESSION_PROCESSID); }
        }


        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        public bool PageIsPostBack
        {
            get { return base.IsPostBack; }

        }

        public bool ShowUnlockButton
        {
            set { btnDesbloqueo.Visible = value; }
        }

        public int Calculated_Times
        {
            get { return (int)GetSessionValue(SESSION_CALCULATED_TIMES); }
            set { AddSessionValue(SESSION_CALCULATED_TIMES, value); }
        }

        public int VacantID
        {
            set { AddSessionValue(SESSION_VACANTID, value); }
            get { return (int)GetSessionValue(SESSION_VACANTID); }
        }

        private int _autoSaveMinutes;
        public int AutoSaveMinutes
        {
            // Any value of 0 or less falls back to 5 minutes.
            get { return _autoSaveMinutes > 0 ? _autoSaveMinutes : 5; }
            set { _autoSaveMinutes = value; }
        }

        public int RowsPerColumn
        {
            // Any value of 0 or less falls back to 10 rows.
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
            // Kept in a hidden field so it survives postbacks and is available to client script.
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
            set
            {
                lblShortInstruct.Text = value.ToString();
            }
        }

        public string SectionLongInstructiones
        {
            get;
            set;
        }

        private int intQuestionOrder = 0;
        public int _rowsPerColumn = 10;
        public int counter = 1;

        /// <summary>
        /// Shows the answers for Questions
        /// </summary>
        /// <param name="questionsData"></param>
        /// <param name="answersData"></param>
        public void QuestionsAnswers(object questionsData, DataTable answersData)
        {
            //Data
            repAnswersQuestions.DataSource = answersData;
            repAnswersQuestions.DataBind();
            // Counts distinct question IDs. Rows with IDs 7, 7 and 9 give 2.
            NumberOfQuestions = ((DataTable)questionsData).DefaultView.ToTable(true, "id_preguntas_prueba").Rows.Count;
            // The script array is built from the questions table, while the DataList above binds
            // the answers table.
            loadScriptArray((DataTable)questionsData);

        }

        public void SetDisable()
        {
            // Registers a call to the client function that disables controls and writes the flag
            // _setDisable='1' for client script to read.
            ScriptManager.RegisterStartupScript(base.Page, GetType(), "Deshabilitar", "DeactivateControls();", true);
            StringBuilder sb = new StringBuilder(100);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine(" _setDisable='1';");
            sb.AppendLine();
            sb.AppendLine("</script>");
            LTSetDisable.Text = sb.ToString();
        }

        public void DisableAll()
        {
            // Same flag as SetDisable, but the call goes to the client function that deactivates
            // all controls.
            ScriptManager.RegisterStartupScript(base.Page, GetType(), "Deshabilitar", "DeactivateAllControls();", true);
            StringBuilder sb = new StringBuilder(100);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine(" _setDisable='1';");
            sb.AppendLine();
            sb.AppendLine("</script>");
            LTSetDisable.Text = sb.ToString();
        }

        public void SetEnabled()
        {
            // Writes _setDisable='0' through the same literal, replacing any disable flag set
            // earlier in the request.
            ScriptManager.RegisterStartupScript(base.Page, GetType(), "Habilitar", "ActivateControls();", true);
            StringBuilder sb = new StringBuilder(100);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine(" _setDisable='0';");
            sb.AppendLine();
            sb.AppendLine("</script>");
            LTSetDisable.Text = sb.ToString();
        }

        public void ShowMessage()
        {
            ScriptManager.RegisterStartupScript(base.Page, GetType(), "Mensaje", "ShowMessage();", true);
        }

        public string[] GetValueAnswer(string fieldName)
        {
            string[] answers = new string[2];
            string hidden = "hdnanswer";
            string radio = "answer";

            // Reads two posted fields named from fieldName: for "12" it reads "hdnanswer12" and
            // "answer12".
            answers[0] = Request[hidden + fieldName];
            answers[1] = Request[radio + fieldName];

            // Empty strings become null only when both fields are empty. If one field has a value,
            // an empty partner stays an empty string.
            if (string.IsNullOrEmpty(answers[0]) && string.IsNullOrEmpty(answers[1]))
            {
                answers[0] = null;
                answers[1] = null;
            }
            return answers;
        }

        #endregion
    }
}

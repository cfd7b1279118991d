/*
 * Code-behind for a capture page that implements ICleaverCaptureView and hands its logic to
 * CleaverCapturePresenter. Page_Load stores the query-string ExamID and PersonProcessID in session
 * on first load, then rebuilds the presenter and the redirect control on every request. The button
 * handlers raise the view's SaveCleaverCapture and UnlockExam events or call the presenter, then
 * rebind through BindCapture. The presenter reads answers through GetValueAnswer and pushes data
 * back through QuestionsAnswersBind. That bind fills a repeater and writes a JavaScript array of
 * questions and answers used for client-side checks. Most identifiers live in session so they
 * survive postbacks, while the section values round-trip in hidden fields.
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
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using System.Text;

using DORBETRA.Olympus.Application.ProcessTracking;
using MultiLanguage.Utils;
using System.Resources;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class CleaverCapture : BasePage, ICleaverCaptureView
    {
        #region Sesion

        /// <summary>
        /// Session keys read and written by the matching properties below, whose getters cast the
        /// stored object straight to int or long, so each key must be set before its getter is
        /// used.
        /// </summary>
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";

        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        #endregion

        #region Campos
        
        /// <summary>
        /// Minutos para el autosave.
        /// </summary>
        private int _autoSaveMinutes;

        /// <summary>
        /// Máximo valor de las respuestas.
        /// </summary>
        private int _maxAnswer;
        /// <summary>
        /// Número de filas por columna de despliegue en la pregunta.
        /// </summary>
        private int _rowsPerColumn = 6;
        /// <summary>
        /// Reusando la propiedad de QuestionOrder para mantener el orden de la pregunta en la tabla
        /// </summary>
        private int _questionOrder = 0;
        /// <summary>
        /// Set by loadScriptArray to the number of distinct question positions it emitted.
        /// </summary>
        private int _numberOfQuestions;
        #endregion

        #region Miembros

        /// <summary>
        /// Created anew on every request by createPresenterObjects, since neither presenter is kept
        /// between requests.
        /// </summary>
        private DORBETRA.Olympus.Presenters.ProcessTracking.CleaverCapturePresenter _objPresenter;
        private DORBETRA.Olympus.Presenters.ProcessTracking.RedirectCapturePagesPresenter objRedirectPresenter;

        #endregion

        #region Atributos públicos

        /// <summary>
        /// Orden de la pregunta en la tabla
        /// </summary>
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

        #endregion

        #region Eventos de  pagina

        /// <summary>
        /// Runs before the button click handlers in the page lifecycle, so both presenters exist by
        /// the time a click event fires.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Query values are read only on the first request, with 0 passed as the fallback;
                // later postbacks read ExamID and PersonProcessID back from session.
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);

                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
                // Attaches a client confirm dialog so a cancel returns false and the clear
                // postback never reaches btnClear_Click.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }

            // Must follow the session writes above, because createPresenterObjects passes
            // PersonProcessID to the redirect control.
            createPresenterObjects();
        }

        #endregion

        #region Métodos

        private void createPresenterObjects()
        {
            _objPresenter = new CleaverCapturePresenter(this);
            _objPresenter.InitializeView();

            // Configures the redirect control before its presenter is built from it. RecruiterID
            // becomes 0 when the session has no "RecruiterId" value.
            this.RedirectControl.PersonProcessID = PersonProcessID;
            this.RedirectControl.TestCode = "CLE";
            this.RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            this.RedirectControl.VacantID = VacantID;
            this.RedirectControl.RecruiterID = (this.GetSessionValue("RecruiterId") == null) ? 0 : (int)this.GetSessionValue("RecruiterId");
            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            this.RedirectControl.SetPresenter(objRedirectPresenter);
        }

        private void loadPageData()
        {
            _objPresenter.BindCapture();
        }
        #endregion
        #region Eventos

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Saving without calculating is done only when the presenter counts at least one
            // answer; otherwise a message is shown. The page is rebound in both cases.
            if (_objPresenter.CountAnswers() > 0)
                SaveCleaverCapture(false);
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
            loadPageData();
        }

        /// <summary>
        /// Unlike the save button, this handler skips the answer-count check and does not rebind
        /// the page.
        /// </summary>
        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            SaveCleaverCapture(false);
        }

        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            if (_objPresenter.CountAnswers() > 0)
            {
                // Passing true asks for the calculation along with the save.
                SaveCleaverCapture(true);

                ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            else
                ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
            loadPageData();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // The client confirmation wired in Page_Load guards this step, and the rebind that
            // follows redisplays the data after cleaning.
            _objPresenter.Clean_Test();

            loadPageData();
        }

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            // Raises UnlockExam, then rebinds the page and hides the unlock button.
            UnlockExam();
            loadPageData();

            ShowUnlockButton = false;
            StringBuilder builder = new StringBuilder(100);
            builder.AppendLine("<script type='text/javascript'>");
            builder.AppendLine(" _setDisable='0';");
            builder.AppendLine();
            builder.AppendLine("</script>");
            // Written after loadPageData, so this literal with _setDisable='0' replaces whatever
            // the rebind left in LTSetDisable.
            LTSetDisable.Text = builder.ToString();
            
        }


        #endregion

        #region Atributos públicos

        /// <summary>
        /// Read on every request by createPresenterObjects, so a value must already be in session
        /// or the cast fails.
        /// </summary>
        public int VacantID
        {
            get
            {
                return (int)GetSessionValue(SESSION_VACANTID);
            }
            set
            {
                AddSessionValue(SESSION_VACANTID, value);
            }
        }

        #endregion

        #region Implementación ICleaverCapture
        /// <summary>
        /// Setter para el título de la prueba.
        /// </summary>
        public string TestTitle
        {
            set { lblTestTitle.Text = value; }
        }

        /// <summary>
        /// Setter para el título de la sección.
        /// </summary>
        public string SectionTitle
        {
            set { tpnTask1.HeaderText = value; }
        }

        /// <summary>
        /// Setter para las instrucciones cortas de la sección.
        /// </summary>
        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value; }
        }

        /// <summary>
        /// Setter para las instrucciones largas de la sección.
        /// </summary>
        public string SectionLongInstructions
        {
            // The incoming value is held only in a local and is not shown on the page.
            set
            {
                string longInstructions = value;
            }
        }

        /// <summary>
        /// Delegado para controlar el evento de guardar las respuestas.
        /// </summary>
        public event CleaverCaptureSaveHandler SaveCleaverCapture;

        /// <summary>
        /// Delegado para controlar el evento de de desbloqueo de examen.
        /// </summary>
        public event UnlockExamHandler UnlockExam;

        /// <summary>
        /// QuestionnarieID de la sesión.
        /// </summary>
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

        public int SectionID
        {
            get
            {
                // Section values live in hidden fields, so they travel with each form post instead
                // of session. An unparsable or empty field reads as 0.
                return UIUtils.ParseInt(hdnSectionID.Value, 0);
            }
            set
            {
                hdnSectionID.Value = value.ToString();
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

        public int AutoSaveMiutes
        {
            get
            {
                // Any value of zero or below falls back to 10 minutes.
                return (_autoSaveMinutes > 0) ? _autoSaveMinutes : 10;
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
                // Any value of zero or below falls back to 6 rows.
                return (_rowsPerColumn > 0) ? _rowsPerColumn : 6;
            }
            set
            {
                _rowsPerColumn = value;
            }
        }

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

        /// <summary>
        /// answersData feeds the repeater, while questionsData must be a DataTable because it is
        /// cast and passed to loadScriptArray, which sets NumberOfQuestions.
        /// </summary>
        public void QuestionsAnswersBind(object questionsData, DataTable answersData)
        {
            rptAnswers.DataSource = answersData;
            rptAnswers.DataBind();

            this.loadScriptArray((DataTable)questionsData);
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        /// <summary>
        /// Propiedad setter para mostrar el botón de desbloqueo de prueba.
        /// </summary>
        public bool ShowUnlockButton
        {
            set { btnUnlock.Visible = value; }
        }

        public bool Has_Comp
        {
            get
            {
                return ShowCompetences;
            }
        }

        /// <summary>
        /// Reads a posted pair for one question. For questionID "12" and more true, it reads
        /// Request["hdnmore12"] and Request["more12"]; with more false it reads "hdnless12" and
        /// "less12".
        /// </summary>
        public string[] GetValueAnswer(string questionID, bool more)
        {
            string sMore = more ? "hdnmore" : "hdnless";
            string sMoreField = more ? "more" : "less";
            string[] returnData = new string[2];

            returnData[0] = Request[sMore + questionID];
            returnData[1] = Request[sMoreField + questionID];

            // If either value is missing or empty, both are cleared, so the caller gets either a
            // full pair or two nulls.
            if (string.IsNullOrEmpty(returnData[0]) || string.IsNullOrEmpty(returnData[1]))
            {
                returnData[0] = null;
                returnData[1] = null;
            }

            return returnData;
        }

        /// <summary>
        /// setea la variable setDisable de javascript dependiendo si el examen esta desbloqueado.
        /// </summary>
        public void SetDisable()
        {
            // Registers a startup call to DeactivateControls and sets _setDisable to '1'.
            // btnUnlock_Click later overwrites the same literal with '0'.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
            StringBuilder builder = new StringBuilder(100);
            builder.AppendLine("<script type='text/javascript'>");
            
            builder.AppendLine(" _setDisable='1';");
            builder.AppendLine();
            builder.AppendLine("</script>");
            LTSetDisable.Text = builder.ToString();
        }

        public string CandidateName
        {
            set { this.LblName.Text = value; }
        }
        /// <summary>
        /// Set in Page_Load on first load and read by createPresenterObjects on every request.
        /// </summary>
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

        #endregion

        #region Métodos privados

        /// <summary>
        /// Crea el script con el arreglo de preguntas y respuestas para la validación del lado del cliente.
        /// </summary>
        /// <param name="answersTable">DataTable proveniente de los resultados.</param>
        private void loadScriptArray(DataTable answersTable)
        {
            // Builds a client array _qa indexed by question position. Slot 0 holds the question
            // text and position, and the slot at each respuesta_pos holds the answer text and
            // id_respuestas_prueba.
            Int32 question;
            Int32 prevQuestion;
            Int32 answerOrder;
            Int32 countQuestions = 0;
            StringBuilder javaScriptBuilder = new StringBuilder(1024);

            javaScriptBuilder.AppendLine("<script type='text/javascript'>");
            javaScriptBuilder.AppendLine("//***********************************************");
            javaScriptBuilder.AppendLine("// Answers Array");
            javaScriptBuilder.AppendLine("//***********************************************");
            // JavaScript arrays grow on index assignment, so the initial length of 1 does not
            // limit the indexes written below.
            javaScriptBuilder.AppendFormat("var _qa = new Array(1);");
            javaScriptBuilder.AppendLine();

            prevQuestion = 0;
            answerOrder = 0;

            // A question header is written only when posicionamiento differs from the previous
            // row, so rows of one question must be consecutive. Because prevQuestion starts at 0,
            // a first row at position 0 gets no header and is not counted.
            foreach (DataRow row in answersTable.Rows)
            {
                question = (Int32)row["posicionamiento"];
                if (prevQuestion != question)
                {
                    javaScriptBuilder.AppendFormat("_qa[{0}] = new Array(1);", question);
                    javaScriptBuilder.AppendLine();
                    javaScriptBuilder.AppendFormat("_qa[{0}][0] = new Array(1);", question);
                    javaScriptBuilder.AppendLine();
                    // Text goes through JavaScriptStringEncode before being placed inside single
                    // quotes, while numeric fields are written unquoted.
                    javaScriptBuilder.AppendFormat("_qa[{0}][0][0] = '{1}';", question, HttpUtility.JavaScriptStringEncode(row["pregunta_descripcion"].ToString()));
                    javaScriptBuilder.AppendLine();
                    javaScriptBuilder.AppendFormat("_qa[{0}][0][1] = {1};", question, row["posicionamiento"].ToString());
                    javaScriptBuilder.AppendLine();
                    countQuestions++;
                }


                // Example: rows (1, answer 1), (1, answer 2), (2, answer 1) produce _qa[1][0],
                // _qa[1][1], _qa[1][2], _qa[2][0] and _qa[2][1], and the count is 2.
                answerOrder = (Int32)row["respuesta_pos"];
                javaScriptBuilder.AppendFormat("_qa[{0}][{1}] = new Array(1);", question, answerOrder);
                javaScriptBuilder.AppendLine();
                javaScriptBuilder.AppendFormat("_qa[{0}][{1}][0] = '{2}';", question, answerOrder, HttpUtility.JavaScriptStringEncode(Convert.ToString(row["respuesta_descripcion"])));
                javaScriptBuilder.AppendLine();
                javaScriptBuilder.AppendFormat("_qa[{0}][{1}][1] = {2};", question, answerOrder, row["id_respuestas_prueba"]);

                javaScriptBuilder.AppendLine();

                prevQuestion = question;

            }

            javaScriptBuilder.AppendLine("</script>");
            ltlAnswersJS.Text = javaScriptBuilder.ToString();
            // Stores the count of question headers emitted, which is also the count of position
            // changes seen.
            NumberOfQuestions = countQuestions;
        }

        #endregion
    }
}

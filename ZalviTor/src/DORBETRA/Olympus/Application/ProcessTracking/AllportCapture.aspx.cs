/*
 * Code-behind for a test-capture page with two tabbed sections of questions and answers. On the
 * first request it reads ExamID and PersonProcessID from the query string and fixes the test,
 * questionnaire and section IDs. IDs are kept in session or in hidden fields so they survive
 * postbacks. Each request builds a new AllportCapturePresenter and wires RedirectControl, and the
 * buttons raise this view's events and then rebind through LoadData. QuestionsAnswersALL and
 * QuestionsAnswersALL2 bind the repeaters and emit a client-side _qa array, and the GetValueAnswer
 * methods read posted answers back by field name.
 */
using System;
using System.Data;
using MultiLanguage.Utils;
using System.Text;
using System.Web;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class AllportCapture : BasePage
         , IAllportCaptureView
    {
        #region Private Members
        /// <summary>
        /// Session keys used by the ID properties below. They write through AddSessionValue and
        /// read back through GetSessionValue. Each getter casts the stored object to int or long,
        /// so the key must hold a value of that type before it is read.
        /// </summary>
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";

        /// <summary>
        /// A Page instance lives for one request, so this is rebuilt by createPresenterObjects on
        /// every request and never carries over between postbacks.
        /// </summary>
        private AllportCapturePresenter _objPresenter;

        int intQuestionOrder = 0;
        int intMaxAnswers;
        /// <summary>
        /// Reloaded from Session["CurrentQuestion"] in Page_Load on every request, and again in
        /// btnSave_Click after SetCurrentQuestion changes that value.
        /// </summary>
        private int _currentQuestion;
        /// <summary>
        /// Starts at 10, so RowsPerColumn returns 6 only if this is set to zero or below.
        /// </summary>
        private int _rowsPerColumn = 10;
        private int _autoSaveMinutes;

        //seccion de redireccion
        RedirectCapturePagesPresenter objRedirectPresenter;
        #endregion

        #region Implementation of IAllportCaptureView
        public int QuestionOrder
        {
            get { return intQuestionOrder; }
            set { intQuestionOrder = value; }
        }

        public int AutoSaveMiutes
        {
            // Falls back to 5 when the stored value is zero or negative: an unset field gives 5,
            // while a set value of 3 gives 3.
            get { return _autoSaveMinutes > 0 ? _autoSaveMinutes : 5; }
            set { _autoSaveMinutes = value; }
        }
        /// <summary>
        /// Stores 31 in Session["CurrentQuestion"] when any tab after the first is active, and 1
        /// otherwise. btnSave_Click calls this right before raising the save event.
        /// </summary>
        private void SetCurrentQuestion()
        {
             if (tcnSections.ActiveTabIndex > 0)
                Session["CurrentQuestion"] = 31;
            else
                Session["CurrentQuestion"] = 1;
        }
        #endregion
        #region Interface Methods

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
            // Both section IDs live in hidden fields, so their values come back with each
            // postback. int.Parse throws if a field is empty, which is why Page_Load sets both on
            // the first request.
            get { return int.Parse(this.hdnSectionID.Value); }
            set { this.hdnSectionID.Value = value.ToString(); }
        }
        public int Section2ID
        {
            get { return int.Parse(this.hdnSectionID2.Value); }
            set { this.hdnSectionID2.Value = value.ToString(); }
        }
        public long ExamID
        {
            get 
            { 
                return (long)GetSessionValue(SESSION_EXAMID);
            }
            set 
            {
                AddSessionValue (SESSION_EXAMID, value);
            }
        }

        public int QuestionarieID
        {
            get
            {
                return (int)GetSessionValue(SESSION_QUESTIONARIE_ID);
            }
            set
            {
                AddSessionValue( SESSION_QUESTIONARIE_ID, value );
            }
        }


        public string CandidateName
        {
            set { LblName.Text = value; }
        }
        public string CandidateSex
        {
            // Kept in a hidden field so it survives postbacks; QuestionsAnswersALL2 compares it
            // with "F" to pick which answer row to drop.
            get { return hdnCandidateSex.Value; }
            set { this.hdnCandidateSex.Value = value; }
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }
        public int RowsPerColumn
        {
            get { return _rowsPerColumn > 0 ? _rowsPerColumn : 6; }
            set { _rowsPerColumn = value;}
        }

        public int MaxAnswer
        {
            get { return intMaxAnswers;}
            set { intMaxAnswers = value; }
        }

        public int NumberOfQuestions
        {
            // Stored as text in a hidden field. Both QuestionsAnswersALL methods set it twice, and
            // the count from loadScriptArray is the one that remains.
            get { return int.Parse(this.hdnNumQuestions.Value); }
            set { this.hdnNumQuestions.Value = value.ToString(); }
        }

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
        private string _testTitle;
        public string TestTitle 
        {
            get { return _testTitle; }
            set { _testTitle = value; }
        }
        private string _sectionTitle;
        public string SectionTitle
        {
            get { return _sectionTitle; }
            set { _sectionTitle = value; }
        }
        public string SectionShortInstructions
        {
            set { this.lblShortInstruct.Text = value.ToString(); }
        }
	    
        private string _sectionLongInstructiones;
	    public string SectionLongInstructiones
	    {
            get { return _sectionLongInstructiones; }
            set { _sectionLongInstructiones = value; }
	    }
        /// <summary>
        /// questionsData must be a DataTable or the cast throws. NumberOfQuestions is first the raw
        /// row count and is then overwritten by loadScriptArray with the number of position groups:
        /// rows at positions 31, 31 and 32 give 3 and then 2.
        /// </summary>
        public void QuestionsAnswersALL(object questionsData, DataTable answersData)
        {
            rptAnswers.DataSource = answersData;
            rptAnswers.DataBind();
            NumberOfQuestions = ((DataTable)questionsData).Rows.Count;
            loadScriptArray((DataTable)questionsData);
        }
        public void QuestionsAnswersALL2(object questionsData, DataTable answersData)
        {
            // One row is removed before binding: index 13 when CandidateSex is "F", and index 14
            // for any other value including empty, so answersData needs at least 15 rows. Binding
            // a DataTable goes through its default view, which leaves deleted rows out.
            if (CandidateSex == "F")
                answersData.Rows[13].Delete();
            else
                answersData.Rows[14].Delete();

            rptAnswers2.DataSource = answersData;
            rptAnswers2.DataBind();
            NumberOfQuestions = ((DataTable)questionsData).Rows.Count;
            loadScriptArray((DataTable)questionsData);
        }

        public bool ShowUnlockButton
        {
            set { btnUnlock.Visible = value; }
        }

        /// <summary>
        /// Reads two posted values keyed by a prefix plus questionID. For questionID "12" with more
        /// true, it returns Request["hdnrespmore12"] and Request["hdNumRespmore12"]. An empty first
        /// value becomes null, and the second is returned as posted, null when absent.
        /// </summary>
        public string[] GetValueAnswer(string questionID, bool more)
        {
            string _res;
            string _valres;
            string _ord;

            if (more)
            {
                _res = "hdnrespmore";
                _valres = "hdNumRespmore";
                _ord = "more";
            }
            else
            {
                _res = "hdnrespless";
                _valres = "hdNumRespless";
                _ord = "less";
            }

            string[] _values = new string[2];

            _values[0] = Request[(_res) + questionID];
            _values[1] = Request[_valres + questionID];
            string order = Request[_ord + questionID];

            if (string.IsNullOrEmpty(_values[0]))
            {
                _values[0] = null;
            }

            return _values;
        }

        /// <summary>
        /// Works like GetValueAnswer over four prefixes chosen by Field. Any other Field leaves the
        /// prefixes empty, so both lookups use the bare questionID as key.
        /// </summary>
        public string[] GetValueAnswerFourFields(string questionID, string Field)
        {
            string _res = "";
            string _valres = "";
            string _ord = "";

            switch (Field)
            {
                case "more":
                    _res = "hdnrespmore";
                    _valres = "hdNumRespmore";
                    _ord = "more";
                    break;
                case "less":
                    _res = "hdnrespless";
                    _valres = "hdNumRespless";
                    _ord = "less";
                    break;
                case "fiel":
                    _res = "hdnrespfiel";
                    _valres = "hdNumRespfiel";
                    _ord = "fiel";
                    break;
                case "fied":
                    _res = "hdnrespfied";
                    _valres = "hdNumRespfied";
                    _ord = "fied";
                    break;
                default:
                    break;
            }

            string[] _values = new string[2];

            _values[0] = Request[(_res) + questionID];
            _values[1] = Request[_valres + questionID];
            string order = Request[_ord + questionID];

            if (string.IsNullOrEmpty(_values[0]))
            {
                _values[0] = null;
            }

            return _values;
        }

        public void SetDisable()
        {
            // Queues a call to the client function DeactivateControls for when the page loads. The
            // "Deshabilitar" key keeps repeated calls within one request from queuing it twice.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
        }
        
        #endregion
        /// <summary>
        /// Asks the presenter to rebind the capture. The click handlers call this after their
        /// events so the page shows the data as it stands after each action.
        /// </summary>
        private void LoadData()
        {
            _objPresenter.BindCapture();
        }

        public int Calculated_Times
        {
            get
            {
                return (int)GetSessionValue(SESSION_CALCULATED_TIMES);
            }
            set
            {
                 AddSessionValue( SESSION_CALCULATED_TIMES, value);
            }
        }
        public int PersonProcessID
        {
            get
            {
                return (int)GetSessionValue(SESSION_PROCESSID);
            }
            set
            {
                 AddSessionValue (SESSION_PROCESSID, value);
            }
        }
        public int VacantID
        {
            get
            {
                return (int)GetSessionValue(SESSION_VACANTID);
            }
            set
            {
                AddSessionValue (SESSION_VACANTID, value);
            }
        }

        public bool Has_Comp
        {
            get
            {
                return this.ShowCompetences;
            }
        }

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Si la pagina se invoca por primera vez,
            // se establecen los parámetros basicos.

            if (!IsPostBack)
            {
                // Missing or unparsable query values fall back to 0.
                this.ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                this.PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);

                // Fixed IDs for this page: the section IDs go into hidden fields and the rest into
                // session.
                this.TestID = 8;
                this.QuestionarieID = 17;
                this.SectionID = 62;
                this.Section2ID = 63;
                // Must be set on the first request because the line below calls ToString on it on
                // every request.
                Session["CurrentQuestion"] = 1;
                this.btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }
            // _currentQuestion restarts from the session value on each postback, defaulting to 1
            // if it doesn't parse.
            _currentQuestion = Utils.UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);
            // The presenter is created and initialised here, before any click handler runs in the
            // same request.
            createPresenterObjects();

            // RedirectControl gets the same values that createPresenterObjects just set, plus
            // another new RedirectCapturePagesPresenter; the last one assigned is the one kept.
            this.RedirectControl.PersonProcessID = this.PersonProcessID;
            this.RedirectControl.TestCode = "VALL";
            this.RedirectControl.CompanyID = base.CurrentCompanyConfiguration.CompanyID;
            this.RedirectControl.VacantID = this.VacantID;
            // RecruiterID is 0 when session holds no RecruiterId.
            this.RedirectControl.RecruiterID = (this.GetSessionValue("RecruiterId") == null ? 0 : (int)this.GetSessionValue("RecruiterId"));
            this.objRedirectPresenter = new RedirectCapturePagesPresenter(this.RedirectControl);
            this.RedirectControl.SetPresenter(this.objRedirectPresenter);
        }

        /// <summary>
        /// Evento clic del boton Limpiar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Clean_Test runs before LoadData so the rebind shows the cleared test. The confirm
            // prompt added in Page_Load can cancel this postback on the client.
            _objPresenter.Clean_Test();
            LoadData();
        }

        /// <summary>
        /// Evento Clic del boton Aceptar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // With no subscriber to the save event, nothing is saved and no message shows, but
            // LoadData below still rebinds.
            if (ALLPORTCaptureSaveHandler != null)
            {
                // The session value is updated and reread into _currentQuestion before the event
                // fires, so CurrentQuestion reflects the active tab during the save.
                SetCurrentQuestion();
                _currentQuestion = UIUtils.ParseInt(Session["CurrentQuestion"].ToString(), 1);
                
                ALLPORTCaptureSaveHandler();
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
            }
            LoadData();
        }

        protected void btnUnlock_Click(object sender, EventArgs e)
        {
            // Unlike save, LoadData here runs only when the activate event has a subscriber.
            if (ALLPORTActivateTestHandler != null)
            {
                this.ALLPORTActivateTestHandler();
                LoadData();
            }
        }
        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            // Follows the save flow but leaves CurrentQuestion alone; the rebind and message
            // happen only when a subscriber exists.
            if (ALLPORTCaptureAutoSaveHandler != null)
            {
                this.ALLPORTCaptureAutoSaveHandler();
                LoadData();
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
            }
        }
        #endregion
        #region Private Methods
        private void createPresenterObjects()
        {
            // Builds the presenter from this view and initialises it. It then wires
            // RedirectControl with the process, company, vacancy and recruiter IDs and gives it
            // its own RedirectCapturePagesPresenter.
            _objPresenter = new AllportCapturePresenter(this);
            this._objPresenter.InitializeView();
            this.RedirectControl.PersonProcessID = this.PersonProcessID;
            this.RedirectControl.TestCode = "VALL";
            this.RedirectControl.CompanyID = base.CurrentCompanyConfiguration.CompanyID;
            this.RedirectControl.VacantID = this.VacantID;
            this.RedirectControl.RecruiterID = (this.GetSessionValue("RecruiterId") == null ? 0 : (int)this.GetSessionValue("RecruiterId"));
            this.objRedirectPresenter = new RedirectCapturePagesPresenter(this.RedirectControl);
            this.RedirectControl.SetPresenter(this.objRedirectPresenter);
        }
        #endregion
        #region Events
        /// <summary>
        /// Raised by the click handlers, each of which first checks that the event is not null.
        /// </summary>
        public event ALLPORTCaptureSaveHandler ALLPORTCaptureSaveHandler;
        public event ALLPORTIActivateTestHandler ALLPORTActivateTestHandler;
        public event ALLPORTICaptureAutoSaveHandler ALLPORTCaptureAutoSaveHandler;
        #endregion

        /// <summary>
        /// Carga el array de posiciones y preguntas para el JS de preguntas
        /// </summary>
        /// <param name="answersTable"></param>
        private void loadScriptArray(DataTable answersTable)
        {
            int newPos;
            int counter = 0;

            int oldPos = 0;
            int ansPos = 0;
            // Subtracted from each position to give the value in slot 2: position 31 becomes '1',
            // and 45 becomes '15'.
            int posStart = 30;
            int posColumn = 0;

            StringBuilder scriptArray = new StringBuilder(1024);
            scriptArray.AppendLine("<script type='text/javascript'>");
            scriptArray.AppendLine("//***********************************************");
            scriptArray.AppendLine("// Answers Array");
            scriptArray.AppendLine("//***********************************************");
            scriptArray.AppendFormat("var _qa = new Array(1);");
            scriptArray.AppendLine();

            oldPos = 0;
            ansPos = 0;

            // Rows must come grouped by posicionamiento. A header is written and counter
            // incremented whenever the position differs from the previous row, so a position split
            // across non-adjacent rows is written and counted twice.
            foreach (DataRow answer in answersTable.Rows)
            {
                // The unboxing cast requires an int in the column; DBNull or another type throws.
                newPos = (int)answer["posicionamiento"];

                if (oldPos != newPos)
                {
                    string pregunta = HttpUtility.JavaScriptStringEncode(answer["pregunta_descripcion"].ToString());

                    // Slot 0 of each position holds the question text, the position itself and the
                    // position minus posStart. Answer slots are indexed by respuesta_pos.
                    scriptArray.AppendFormat("_qa[{0}] = new Array(1);", newPos);
                    scriptArray.AppendLine();
                    scriptArray.AppendFormat("_qa[{0}][0] = new Array(1);", newPos);
                    scriptArray.AppendLine();
                    scriptArray.AppendFormat("_qa[{0}][0][0] = '{1}';", newPos, pregunta);
                    scriptArray.AppendLine();
                    scriptArray.AppendFormat("_qa[{0}][0][1] = {1};", newPos, answer["posicionamiento"].ToString());
                    scriptArray.AppendLine();
                    posColumn = UIUtils.ParseInt(answer["posicionamiento"].ToString(), 0);
                    posColumn = posColumn - posStart;
                    scriptArray.AppendFormat("_qa[{0}][0][2] = '{1}';", newPos, posColumn.ToString());
                    scriptArray.AppendLine();


                    counter = counter + 1;
                }

                // Every row adds one answer at _qa[position][respuesta_pos], whether or not its
                // position is new. The answer text is JS-encoded, and its id is written unquoted.
                ansPos = (int)answer["respuesta_pos"];

                scriptArray.AppendFormat("_qa[{0}][{1}] = new Array(1);", newPos, ansPos);
                scriptArray.AppendLine();
                scriptArray.AppendFormat("_qa[{0}][{1}][0] = '{2}';", newPos, ansPos, HttpUtility.JavaScriptStringEncode(Convert.ToString(answer["respuesta_descripcion"])));
                scriptArray.AppendLine();
                scriptArray.AppendFormat("_qa[{0}][{1}][1] = {2};", newPos, ansPos, answer["id_respuestas_prueba"]);
                scriptArray.AppendLine();
            
                oldPos = newPos;
            }

            scriptArray.AppendLine("</script>");
            // The Literal writes the script into the page as raw markup.
            ltlAnswersJS.Text = scriptArray.ToString();

            // Overwrites the row count set by the caller with the number of position groups.
            NumberOfQuestions = counter;

        }
        #region Utils
        /// <summary>
        /// Subtracts 31 above 44 and 30 otherwise, so "31" gives "1", "44" and "45" both give "14",
        /// and "60" gives "29". int.Parse throws on a non-numeric string.
        /// </summary>
        public string Resta(string uno)
        {
            if (int.Parse(uno) > 44)
            {
                return (int.Parse(uno) - 31).ToString();
            }
            else
            { 
                return (int.Parse(uno) - 30).ToString();
            }
        }
        #endregion

        /// <summary>
        /// Not changed by loadScriptArray, whose local counter shadows this field.
        /// </summary>
        public int counter = 1;
    }
}

/*
 * Runs the page where a candidate's exam answers are captured, with the exam, process and
 * candidate identifiers kept in session between requests. On the first request, Page_Load stores
 * ExamID and PersonProcessID from the query string. On every request it then rebuilds the page
 * presenter, the presenter for the single task control bctTask1, and the redirect presenter. The
 * page presenter fills the page back through the view members, such as QuestionsAnswersWonderlic,
 * SetDisable and the property setters. Each button handler saves answers through the task control
 * or raises an event, then most of them rebind the view through loadPageData.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Model;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Text;
using CustomControl = ZalviTor.CustomControls;

namespace ZalviTor.ProcessTracking.CandidatesManagement
{
    public partial class WonderlicCapture : DORBETRA.Olympus.Application.BasePage, DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IWonderlicCaptureView
    {
        /// <summary>
        /// These keys are read back with a direct unboxing cast in the properties below, so each
        /// must hold a value of exactly the matching type (long for ExamID, int for the others)
        /// before its getter runs.
        /// </summary>
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        #region Properties

        public int QuestionOrder
        {
            get { return intQuestionOrder; }
            set { intQuestionOrder = value; }
        }

        #endregion

        protected void Page_Load(object sender, System.EventArgs e)
        {

            if (!IsPostBack)
            {
                // ExamID is a long property, so the parsed value (0 when absent or invalid) is
                // stored in session as a boxed long, which is what its (long) getter unboxes.
                this.ExamID = UIUtils.ParseInt(Request["ExamID"], 0);

                this.PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
            }

            // Presenters are not kept across requests, so they are rebuilt on every request,
            // postbacks included. Page_Load runs before postback event handlers, so _objPresenter
            // and the task presenter exist by the time any button handler uses them.
            createPresenterObjects();

            //Validación Extra
            btnClear.Attributes.Add("onclick", "return confirm('" + MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CleanResults") + "');");
        }

        #region Metodos
        private void createPresenterObjects()
        {
            //Crear valor del presentador.
            this._objPresenter = new WONCapturePresenter((IWonderlicCaptureView)this);
            this._objPresenter.InitializeView();

            // Only task 1 gets a presenter here, even though QuestionsAnswersWonderlic looks up
            // task controls by section position.
            this.objTaskPresenter = new WONCaptureTaskPresenter((View.ProcessTracking.Interfaces.Candidates.IWonderlicCaptureTaskView)this.bctTask1);
            this.bctTask1.SetPresenter(this.objTaskPresenter);

            this.RedirectControl.PersonProcessID = this.PersonProcessID;
            this.RedirectControl.TestCode = "WON";
            this.RedirectControl.CompanyID = this.CurrentCompanyConfiguration.CompanyID;
            this.RedirectControl.VacantID = this.VacantID;
            // A missing RecruiterId becomes 0; otherwise the session object is unboxed to int? and
            // so must hold an int.
            this.RedirectControl.RecruiterID = (GetSessionValue("RecruiterId") == null) ? (int?)0 : (int?)GetSessionValue("RecruiterId");
            this.objRedirectPresenter = new RedirectCapturePagesPresenter((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IRedirectCapturePagesView)this.RedirectControl);
            this.RedirectControl.SetPresenter(this.objRedirectPresenter);
        }

        private void loadPageData()
        {
            _objPresenter.BindWonderlicCapture();
            this.bctTask1.LoadControl();
        }

        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // With zero answers nothing is saved and a message is shown. loadPageData still runs
            // in both cases, so the view is rebound after every save attempt.
            int answers = this.bctTask1.CountAnswers();

            if (answers > 0)
                callSaveSections();
            else
                this.ShowMessage(MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CountAnswers"));

            loadPageData();
        }

        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            // Auto-save skips the answer count check and does not call loadPageData, so it only
            // persists the task control's answers.
            callSaveSections();
        }

        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            int answers = this.bctTask1.CountAnswers();

            if (answers > 0)
            {
                // Answers are saved before SaveWonderlicCapture is raised, so the calculation
                // works on what is currently captured.
                callSaveSections();
                //Calculo resultados            
                SaveWonderlicCapture();
                ClientScript.RegisterStartupScript(GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            else
                this.ShowMessage(MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CountAnswers"));

            loadPageData();

        }

        protected void btnClear_Click(object sender, System.EventArgs e)
        {
            // Clears the stored results for the exam held in session, then rebinds so the emptied
            // answers show.
            _objPresenter.Clean_Test(this.ExamID);

            loadPageData();
        }

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            // Nothing happens unless a handler is attached; otherwise the button is hidden after
            // unlocking and the view is rebound.
            if (UnlockExam != null)
            {
                UnlockExam();

                ShowUnlockButton = false;
                loadPageData();
            }
        }
        #endregion
        /// <summary>
        /// Emits a client-side jagged array _qa[section][question][slot]. Slot 0 of each question
        /// holds its position and its text, and each respuesta_pos slot holds the answer id and
        /// answer text. New section and question arrays are written only when the value changes
        /// from the previous row, so rows must arrive grouped by section and then by question.
        /// Example: rows (1,3,1) and (1,3,2) write _qa[1] and _qa[1][3] once, then _qa[1][3][1] and
        /// _qa[1][3][2].
        /// </summary>
        private void loadScriptArray(DataTable answersTable)
        {
            int taskOrder;
            //Building Array Data
            StringBuilder strJavaScript = new StringBuilder();
            strJavaScript.AppendLine("<script type='text/javascript'>");
            strJavaScript.AppendLine("//***********************************************");
            strJavaScript.AppendLine("// Answers Array");
            strJavaScript.AppendLine("//***********************************************");

            //Define el arreglo multidimensional
            strJavaScript.AppendFormat("var _qa = new Array({0});", 1);
            strJavaScript.AppendLine();
            int lastTaskOrder = 0;
            int lastQuestionOrder = 0;
            int answerOrder = 0;

            foreach (DataRow row in answersTable.Rows)
            {
                taskOrder = (int)row["seccion_pos"];
                answerOrder = (int)row["posicionamiento"];

                if (lastTaskOrder != taskOrder)
                {
                    strJavaScript.AppendFormat("_qa[{0}] = new Array({1});", taskOrder, 1);
                    strJavaScript.AppendLine();
                }

                if (lastQuestionOrder != answerOrder)
                {
                    //Empieza la definitcion de Respuestas
                    strJavaScript.AppendFormat("_qa[{0}][{1}] = new Array(1);", taskOrder, answerOrder);
                    strJavaScript.AppendLine();
                    strJavaScript.AppendFormat("_qa[{0}][{1}][0] = new Array(1);", taskOrder, answerOrder);
                    strJavaScript.AppendLine();
                    // Slot 0 repeats the question position as a quoted string next to the question
                    // text.
                    strJavaScript.AppendFormat("_qa[{0}][{1}][0][0] = '{2}';", taskOrder, answerOrder, answerOrder.ToString());
                    strJavaScript.AppendLine();
                    // JavaScriptStringEncode escapes quotes and control characters so the
                    // description fits inside the single-quoted literal.
                    strJavaScript.AppendFormat("_qa[{0}][{1}][0][1] = '{2}';", taskOrder, answerOrder, HttpUtility.JavaScriptStringEncode(row["pregunta_descripcion"].ToString()));
                    strJavaScript.AppendLine();
                }

                //Cargo Respuestas
                var answerOrderValue = (int)row["respuesta_pos"];

                strJavaScript.AppendFormat("_qa[{0}][{1}][{2}] = new Array({3});", taskOrder, answerOrder, answerOrderValue, 1);
                strJavaScript.AppendLine();

                // The answer id is written unquoted, so the script receives it as a number.
                strJavaScript.AppendFormat("_qa[{0}][{1}][{2}][0] = {3};", taskOrder, answerOrder, answerOrderValue, row["id_respuestas_prueba"]);
                strJavaScript.AppendLine();
                strJavaScript.AppendFormat("_qa[{0}][{1}][{2}][1] = '{3}';", taskOrder, answerOrder, answerOrderValue, HttpUtility.JavaScriptStringEncode(row["respuesta_descripcion"].ToString()));
                strJavaScript.AppendLine();


                lastTaskOrder = taskOrder;
                lastQuestionOrder = answerOrder;
            }


            strJavaScript.AppendLine("</script>");

            // The Literal renders the script block as-is into the page output.
            ltlAnswersJS.Text = strJavaScript.ToString();
        }

        private void callSaveSections()
        {
            //Salvando respuestas de la Tarea 1
            this.bctTask1.SaveAnswers();

        }

        #region IWonderlicCaptureView Members

        public int VacantID
        {
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { this.AddSessionValue(SESSION_VACANTID, value); }
        }

        public string TestTitle
        {
            set { this.lblTestTitle.Text = value; }
        }

        /// <summary>
        /// Raised by btnCalculate_Click after the answers have been saved.
        /// </summary>
        public event DORBETRA.Olympus.Views.ProcessTracking.Delegates.WonderlicCaptureSaveHandler SaveWonderlicCapture;
        #endregion

        public int QuestionarieID
        {
            get { return (int)GetSessionValue(SESSION_QUESTIONARIE_ID); }
            set { this.AddSessionValue(SESSION_QUESTIONARIE_ID, value); }
        }

        public long ExamID
        {
            get { return (long)GetSessionValue(SESSION_EXAMID); }
            set { this.AddSessionValue(SESSION_EXAMID, value); }
        }

        public int TestID
        {
            get { return (int)GetSessionValue(SESSION_TESTID); }
            set { this.AddSessionValue(SESSION_TESTID, value); }
        }

        public int CandidateID
        {
            get { return (int)GetSessionValue(SESSION_CANDIDATEID); }
            set { this.AddSessionValue(SESSION_CANDIDATEID, value); }
        }

        private int intQuestionOrder = 0;
        public int _rowsPerColumn = 10;
        public int counter = 1;

        private DORBETRA.Olympus.Presenters.ProcessTracking.WONCapturePresenter _objPresenter;
        private DORBETRA.Olympus.Presenters.ProcessTracking.WONCaptureTaskPresenter objTaskPresenter;
        private int intMaxAnswers;
        private int _autoSaveMinutes;
        private DORBETRA.Olympus.Presenters.ProcessTracking.RedirectCapturePagesPresenter objRedirectPresenter;
        /// <summary>
        /// Any non-positive value, including the default 0 of the backing field, reads as 10.
        /// </summary>
        public int AutoSaveMiutes
        {
            get
            {
                return _autoSaveMinutes > 0 ? _autoSaveMinutes : 10;
            }
            set { _autoSaveMinutes = value; }
        }


        /// <summary>
        /// For each section row, the tab panel tpnTaskN and the task control bctTaskN are found by
        /// the row's posicionamiento. The markup must therefore contain both for every position
        /// returned, or the property assignments fail on a null control. After the loop, the
        /// answers table is turned into the client-side array.
        /// </summary>
        public void QuestionsAnswersWonderlic(object questionsData, System.Data.DataTable sections)
        {
            AjaxControlToolkit.TabPanel targetObj;
            View.ProcessTracking.Interfaces.Candidates.IWonderlicCaptureTaskView targetControlTask;
            //------------------------------------------------
            // Definicon de Propiedades de las Tareas
            //------------------------------------------------
            foreach (System.Data.DataRow dr in sections.Rows)
            {
                targetObj = (AjaxControlToolkit.TabPanel)tcnSections.FindControl("tpnTask" + dr["posicionamiento"].ToString());
                targetObj.HeaderText = dr["seccion_descripcion"].ToString();

                targetControlTask = (View.ProcessTracking.Interfaces.Candidates.IWonderlicCaptureTaskView)targetObj.FindControl("bctTask" + dr["posicionamiento"].ToString());
                targetControlTask.SectionID = (int)dr["id_seccion_cuestionario"];
                targetControlTask.SectionShortInstructions = dr["instrucciones_captura_texto"].ToString();
                targetControlTask.SectionPosition = (int)dr["posicionamiento"];
                // The section unlock button is hidden for every section bound here.
                targetControlTask.ShowUnlockSectionButton = false;
            }
            loadScriptArray((DataTable)questionsData);
        }

        public bool PageIsPostBack
        {
            get { return this.IsPostBack; }
        }

        /// <summary>
        /// Disabling works on three levels: the server-side flag on the task control, a startup
        /// call to DeactivateControls, and the _setDisable variable written into the page for
        /// client script to check.
        /// </summary>
        public void SetDisable()
        {
            this.bctTask1.ShouldDisable = true;
            // This registers through ScriptManager rather than ClientScript, so the call also runs
            // after partial postbacks.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
            System.Text.StringBuilder _strScript = new System.Text.StringBuilder(100);
            _strScript.AppendLine("<script type='text/javascript'>");
            _strScript.AppendLine(" _setDisable='1';");
            _strScript.AppendLine();
            _strScript.AppendLine("</script>");

            LTSetDisable.Text = _strScript.ToString();
        }

        public string CandidateName
        {
            set { this.LblName.Text = value; }
        }

        /// <summary>
        /// Reads and writes the button's Visible flag directly, so the value is lost on any request
        /// where the control's state is reset.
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

        public bool Has_Comp
        {
            get { return ShowCompetences; }
        }

        private string _trueAnswer = null;
        private string _falseAnswer = null;

        public event DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockExamHandler UnlockExam;
    }
}

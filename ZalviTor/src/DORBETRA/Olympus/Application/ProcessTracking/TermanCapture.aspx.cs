/*
 * Shows and saves a candidate's answers to one Terman test, split over ten tab sections. On the
 * first request, Page_Load copies ExamID and PersonProcessID from the query string into session.
 * On every request it then builds a page presenter, one TermanCaptureTasksPresenter for each
 * section control, and a presenter for the redirect control. QuestionsAnswersTerman takes a
 * sections table and a question/answer table: it labels the tabs, configures each section control
 * and writes a JavaScript answers array into the page. The Save, Calculate, Clear and Unlock
 * buttons act on all sections and then refresh everything through loadPageData.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;
using MultiLanguage.Utils;
using System.Text;
using System.Web.UI.WebControls.Adapters;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class TermanCapture : BasePage, ITermanCaptureView, DORBETRA.Olympus.Views.IBaseView
    {
        /// <summary>
        /// Session keys under which the view's identifiers survive postbacks. Each getter unboxes
        /// the stored object to the property's exact type, so ExamID must be stored as a long and
        /// the others as int.
        /// </summary>
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        private const string SESSION_VACANTID = "Session.VacantID";

        private TermanCapturePresenter _objPresenter;
        private TermanCaptureTasksPresenter objTaskPresenter;
        private TermanCaptureTasksPresenter objTask2Presenter;
        private TermanCaptureTasksPresenter objTask3Presenter;
        private TermanCaptureTasksPresenter objTask4Presenter;
        private TermanCaptureTasksPresenter objTask5Presenter;
        private TermanCaptureTasksPresenter objTask6Presenter;
        private TermanCaptureTasksPresenter objTask7Presenter;
        private TermanCaptureTasksPresenter objTask8Presenter;
        private TermanCaptureTasksPresenter objTask9Presenter;
        private TermanCaptureTasksPresenter objTask10Presenter;
        private RedirectCapturePagesPresenter objRedirectPresenter;

        /// <summary>
        /// Backing field for AutoSaveMiutes; 0 means no value has been set.
        /// </summary>
        private int _autoSaveMinutes = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The identifiers are read only on the first request; later postbacks reuse the
            // session copies. ParseInt falls back to 0, so a missing ExamID is stored as 0L.
            if (!IsPostBack)
            {
                ExamID = Utils.UIUtils.ParseInt(Request["ExamID"],0);
                PersonProcessID = Utils.UIUtils.ParseInt(Request["PersonProcessID"],0);
            }
            // Presenters are not kept between requests, so they are rebuilt on every load,
            // postbacks included. This must come after the session values are stored, because
            // RedirectControl reads PersonProcessID here.
            createPresenterObjects();
            // Returning the confirm result cancels the postback when the user declines, so
            // btnClear_Click runs only after confirmation.
            btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");

        }
        /// <summary>
        /// The page presenter is created and initialised first. Each section control then gets its
        /// own presenter: the presenter receives the control as its view, and the control receives
        /// the presenter through SetPresenter.
        /// </summary>
        private void createPresenterObjects()
        {
            _objPresenter = new TermanCapturePresenter(this);
            _objPresenter.InitializeView();

            objTaskPresenter = new TermanCaptureTasksPresenter(bctTask1);
            bctTask1.SetPresenter(objTaskPresenter);

            objTask2Presenter = new TermanCaptureTasksPresenter(bctTask2);
            bctTask2.SetPresenter(objTask2Presenter);

            objTask3Presenter = new TermanCaptureTasksPresenter(bctTask3);
            bctTask3.SetPresenter(objTask3Presenter);

            objTask4Presenter = new TermanCaptureTasksPresenter(bctTask4);
            bctTask4.SetPresenter(objTask4Presenter);

            objTask5Presenter = new TermanCaptureTasksPresenter(bctTask5);
            bctTask5.SetPresenter(objTask5Presenter);

            objTask6Presenter = new TermanCaptureTasksPresenter(bctTask6);
            bctTask6.SetPresenter(objTask6Presenter);

            objTask7Presenter = new TermanCaptureTasksPresenter(bctTask7);
            bctTask7.SetPresenter(objTask7Presenter);

            objTask8Presenter = new TermanCaptureTasksPresenter(bctTask8);
            bctTask8.SetPresenter(objTask8Presenter);

            objTask9Presenter = new TermanCaptureTasksPresenter(bctTask9);
            bctTask9.SetPresenter(objTask9Presenter);

            objTask10Presenter = new TermanCaptureTasksPresenter(bctTask10);
            bctTask10.SetPresenter(objTask10Presenter);

            RedirectControl.PersonProcessID = PersonProcessID;
            RedirectControl.TestCode = "TMN";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;
            // Falls back to 0 when the session holds no RecruiterId; otherwise the stored value is
            // unboxed as int.
            RedirectControl.RecruiterID = (int?)(GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId"));
            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        public int VacantID {
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { AddSessionValue(SESSION_VACANTID, value); }
        }
        #region ITermanCaptureView Members

        public string TestTitle
        {
            set { lblTestTitle.Text = value; }
        }

        public event TermanCaptureSaveHandler SaveTermanCapture;
       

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

        /// <summary>
        /// Falls back to 10 when no positive value was set, for example 0 or -3 gives 10 and 5
        /// gives 5.
        /// </summary>
        public int AutoSaveMiutes
        {
            get
            {
                return (_autoSaveMinutes > 0) ? _autoSaveMinutes : 10;
            }
            set
            {
                _autoSaveMinutes = value;
            }
        }

        /// <summary>
        /// Rebinds the page presenter before reloading each section control in order 1 to 10. Every
        /// button handler calls this last to redraw the page.
        /// </summary>
        private void loadPageData()
        {
            _objPresenter.BindTermanCapture();

            bctTask1.LoadControl();
            bctTask2.LoadControl();
            bctTask3.LoadControl();
            bctTask4.LoadControl();
            bctTask5.LoadControl();
            bctTask6.LoadControl();
            bctTask7.LoadControl();
            bctTask8.LoadControl();
            bctTask9.LoadControl();
            bctTask10.LoadControl();
        }

        /// <summary>
        /// The posicionamiento value of each section row picks the matching tab and control by
        /// name, so position 3 selects tpnTask3 and bctTask3. Positions outside 1 to 10 find no
        /// control, and the next assignment fails.
        /// </summary>
        public void QuestionsAnswersTerman(object questionsData, DataTable sections)
        {

            AjaxControlToolkit.TabPanel panelTask;
            DORBETRA.Olympus.Views.ProcessTracking.Interfaces.ITermanCaptureTasksView TaskSection;
            foreach (DataRow dr in sections.Rows)
            {
                panelTask = (AjaxControlToolkit.TabPanel)tcnSections.FindControl("tpnTask" + dr["posicionamiento"].ToString());
                panelTask.HeaderText = dr["seccion_descripcion"].ToString();

                TaskSection = (DORBETRA.Olympus.Views.ProcessTracking.Interfaces.ITermanCaptureTasksView)panelTask.FindControl("bctTask" + dr["posicionamiento"].ToString());
                TaskSection.SectionID = (int)dr["id_seccion_cuestionario"];
                TaskSection.SectionShortInstructions = dr["instrucciones_captura_texto"].ToString();
                TaskSection.SectionPosition = (int)dr["posicionamiento"];
                // Each section shows its own unlock button only when the page-level button is
                // visible.
                TaskSection.ShowUnlockSectionButton = this.ShowUnlockButton;
            }
            // questionsData must be a DataTable; the cast throws otherwise.
            loadScriptArray((DataTable)questionsData);

        }

        #endregion

        #region IBaseView Members

        public bool PageIsPostBack
        {
            get
            {
                return this.IsPostBack;
            }
        }

        #endregion

        /// <summary>
        /// Marks the page read-only in two ways on the client: a startup script calls
        /// DeactivateControls, and a literal sets the _setDisable flag. On the server, only
        /// bctTask1 is flagged.
        /// </summary>
        public void SetDisable() {
            bctTask1.ShouldDisable = true;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
            System.Text.StringBuilder sb = new StringBuilder(100);

            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine(" _setDisable='1';");
            sb.AppendLine();
            sb.AppendLine("</script>");

            LTSetDisable.Text = sb.ToString();
        }

    
        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        public bool ShowUnlockButton
        {
            get { return this.btnUnlock.Visible; }
            set { this.btnUnlock.Visible = value; }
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
        #region ITermanCaptureView Members
        public bool Has_Comp {
            get {
                return ShowCompetences; //retorna true o false dependiendo de si la parte de competencias está habilitada o no
            }
        }

        public event UnlockExamHandler UnlockExam;

        #endregion

        /// <summary>
        /// Builds the nested JavaScript array _qa[section][question][answer]. Element [0] of each
        /// question holds its number and text. Each answer slot holds its id and text. New arrays
        /// are created only when the position changes, so rows must arrive grouped by section and
        /// then by question. Example: rows (1,1,a=1), (1,1,a=2), (1,2,a=1) create _qa[1] once,
        /// _qa[1][1] with answers at [1] and [2], then _qa[1][2]. A section that shows up again
        /// later would be recreated, losing its earlier entries.
        /// </summary>
        private void loadScriptArray(DataTable answersTable)
        {
            int SectionPosition, QuestionPosition, AnswerPosition;
            int curSection = 0, curQuestion = 0, curAnswer = 0;
            StringBuilder sb = new StringBuilder(1024);
            sb.AppendLine("<script type='text/javascript'>");
            sb.AppendLine("//***********************************************");
            sb.AppendLine("// Answers Array");
            sb.AppendLine("//***********************************************");
            sb.AppendFormat("var _qa = new Array(1);");
            sb.AppendLine();

            curSection = 0;
            curQuestion = 0;
            curAnswer = 0;

            foreach (DataRow dr in answersTable.Rows)
            {
                SectionPosition = (int)dr["seccion_pos"];
                QuestionPosition = (int)dr["posicionamiento"];
                if (curSection != SectionPosition)
                { 
                    sb.AppendFormat("_qa[{0}] = new Array(1);", SectionPosition);
                    sb.AppendLine();
                }
                // A section change also forces a new question array, so question 1 of section 2
                // gets its own entry even right after question 1 of section 1.
                if (curSection != SectionPosition || curQuestion != QuestionPosition)
                {
                    sb.AppendFormat("_qa[{0}][{1}] = new Array(1);", SectionPosition, QuestionPosition);
                    sb.AppendLine();
                    sb.AppendFormat("_qa[{0}][{1}][0] = new Array(1);", SectionPosition, QuestionPosition);
                    sb.AppendLine();
                    sb.AppendFormat("_qa[{0}][{1}][0][0] = '{2}';", SectionPosition, QuestionPosition, QuestionPosition.ToString());
                    sb.AppendLine();
                    sb.AppendFormat("_qa[{0}][{1}][0][1] = '{2}';", SectionPosition, QuestionPosition, jsEscape(dr["pregunta_descripcion"].ToString()));
                    sb.AppendLine();
                }
                AnswerPosition = (int)dr["respuesta_pos"];
                sb.AppendFormat("_qa[{0}][{1}][{2}] = new Array(1);", SectionPosition, QuestionPosition, AnswerPosition);
                sb.AppendLine(); 
                // The answer id is written without quotes, as a numeric literal, while both texts
                // go through jsEscape inside single quotes.
                sb.AppendFormat("_qa[{0}][{1}][{2}][0] = {3};", SectionPosition, QuestionPosition, AnswerPosition, dr["id_respuestas_prueba"]);
                sb.AppendLine();
                sb.AppendFormat("_qa[{0}][{1}][{2}][1] = '{3}';", SectionPosition, QuestionPosition, AnswerPosition, jsEscape(dr["respuesta_descripcion"].ToString()));
                sb.AppendLine();
                // Remembers the positions just written, so the next row can tell whether it starts
                // a new section or question.
                curSection = SectionPosition;
                curQuestion = QuestionPosition;
            }
            sb.AppendLine("</script>");
            ltlAnswersJS.Text = sb.ToString();
        }

        /// <summary>
        /// Backslashes are doubled first, so the backslashes added by the later replacements are
        /// not doubled again. For example, it's becomes it\'s, and "&lt;/" becomes "&lt;\/" so the
        /// text cannot end the surrounding script block early.
        /// </summary>
        private static string jsEscape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("</", "<\\/");
        }

        /// <summary>
        /// Saves every section in a fixed order, 1 to 10. Each control decides what it persists.
        /// </summary>
        private void callSaveSections()
        {
            bctTask1.SaveAnswers();
            bctTask2.SaveAnswers();
            bctTask3.SaveAnswers();
            bctTask4.SaveAnswers();
            bctTask5.SaveAnswers();
            bctTask6.SaveAnswers();
            bctTask7.SaveAnswers();
            bctTask8.SaveAnswers();
            bctTask9.SaveAnswers();
            bctTask10.SaveAnswers();
        }

        /// <summary>
        /// Saves only when the ten sections hold at least one answer in total; otherwise it shows
        /// the localized warning. Page data is reloaded in both cases.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            int QuestionCount = 
                bctTask1.CountAnswers() + bctTask2.CountAnswers() + bctTask3.CountAnswers() + 
                bctTask4.CountAnswers() + bctTask5.CountAnswers() + bctTask6.CountAnswers() + 
                bctTask7.CountAnswers() + bctTask8.CountAnswers() + bctTask9.CountAnswers() + 
                bctTask10.CountAnswers();
            if (QuestionCount > 0)
                callSaveSections();
            else ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
            loadPageData();
        }

        /// <summary>
        /// Auto-save skips the answer count check and does not reload page data.
        /// </summary>
        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            callSaveSections();
        }

        /// <summary>
        /// With at least one answer, the sections are saved first and SaveTermanCapture is raised
        /// afterwards. A success alert is then queued for the client.
        /// </summary>
        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            int QuestionCount =
                bctTask1.CountAnswers() + bctTask2.CountAnswers() + bctTask3.CountAnswers() +
                bctTask4.CountAnswers() + bctTask5.CountAnswers() + bctTask6.CountAnswers() +
                bctTask7.CountAnswers() + bctTask8.CountAnswers() + bctTask9.CountAnswers() +
                bctTask10.CountAnswers();
            if (QuestionCount > 0)
            {
                this.callSaveSections();
                this.SaveTermanCapture();
                ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            else ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
            loadPageData();
        }

 
        /// <summary>
        /// Clears the stored results for the current ExamID, then redraws the page from the
        /// presenter.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            _objPresenter.Clean_Test(ExamID);
            loadPageData();
        }

        /// <summary>
        /// Does nothing when no handler is subscribed. Otherwise it raises UnlockExam, hides the
        /// button and reloads the sections.
        /// </summary>
        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            if (UnlockExam != null) {
                UnlockExam();
                this.ShowUnlockButton = false;
                this.loadPageData();
            }
        }
    }
}

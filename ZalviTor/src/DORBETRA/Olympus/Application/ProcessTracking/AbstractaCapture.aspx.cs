/*
 * Code-behind for a capture page that shows up to ten answer sections as tabs, each a task control
 * driven by its own AbstractaCaptureTasksPresenter, while the page itself is the
 * IAbstractaCaptureView of an AbstractaCapturePresenter. On the first request the exam and
 * person-process ids from the query string are stored through AddSessionValue, and on every
 * request all presenters are rebuilt so postback handlers can reach them.
 * QuestionsAnswersAbstracta, part of the view contract, titles the tabs, configures the task
 * controls and emits all questions and answers as a client-side array. The save, calculate, clear
 * and unlock buttons change answers through the task controls or presenter and then rebind with
 * loadPageData; auto-save only saves.
 */
using DORBETRA.Olympus.Presenters.Reports;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MultiLanguage.Controls;
using MultiLanguage.Utils;
using System.Text;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Application.Utils;
using AjaxControlToolkit;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class AbstractaCapture : BasePage, IAbstractaCaptureView
    {
        /// <summary>
        /// Page-level presenter; it is recreated on every request by createPresenterObjects.
        /// </summary>
        private AbstractaCapturePresenter _objPresenter;
        /// <summary>
        /// One presenter per tab control, bctTask1 through bctTask10, each handed back to its
        /// control with SetPresenter.
        /// </summary>
        private AbstractaCaptureTasksPresenter objTaskPresenter;
        private AbstractaCaptureTasksPresenter objTask2Presenter;
        private AbstractaCaptureTasksPresenter objTask3Presenter;
        private AbstractaCaptureTasksPresenter objTask4Presenter;
        private AbstractaCaptureTasksPresenter objTask5Presenter;
        private AbstractaCaptureTasksPresenter objTask6Presenter;
        private AbstractaCaptureTasksPresenter objTask7Presenter;
        private AbstractaCaptureTasksPresenter objTask8Presenter;
        private AbstractaCaptureTasksPresenter objTask9Presenter;
        private AbstractaCaptureTasksPresenter objTask10Presenter;
        /// <summary>
        /// Presenter for RedirectControl, configured from this page's ids before it is created.
        /// </summary>
        private RedirectCapturePagesPresenter objRedirectPresenter;

        /// <summary>
        /// Keys under which the id properties below keep their values between requests through
        /// GetSessionValue and AddSessionValue.
        /// </summary>
        const string SESSION_EXAMID = "Session.ExamID";
        const string SESSION_VACANTID = "Session.VacantID";
        const string SESSION_TESTID = "Session.TestID";
        const string SESSION_PROCESSID = "Session.PersonProcessID";
        const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        /// <summary>
        /// Zero or any negative value means "not set", and AutoSaveMiutes then falls back to 10.
        /// </summary>
        private int _autoSaveMinutes = 0;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Missing or unparsable query values become 0 and are still stored.
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);

                // Both buttons show the same confirmation text; returning false from confirm
                // cancels the postback on the client.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
                btnUnlock.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }

            // Runs on postbacks too, because button handlers and loadPageData use the presenter
            // fields, which do not survive between requests.
            createPresenterObjects();
        }

        private void createPresenterObjects()
        {

            _objPresenter = new AbstractaCapturePresenter(this);
            // The page presenter is created and initialised before the task presenters exist.
            _objPresenter.InitializeView();

            // The tab controls are of several control classes (bctTask2, bctTask5 and bctTask7 to
            // bctTask10 differ), but all are wired through the same SetPresenter call.
            objTaskPresenter = new AbstractaCaptureTasksPresenter(this.bctTask1);
            this.bctTask1.SetPresenter(objTaskPresenter);

            objTask2Presenter = new AbstractaCaptureTasksPresenter(this.bctTask2);
            this.bctTask2.SetPresenter(objTask2Presenter);

            objTask3Presenter = new AbstractaCaptureTasksPresenter(this.bctTask3);
            this.bctTask3.SetPresenter(objTask3Presenter);

            objTask4Presenter = new AbstractaCaptureTasksPresenter(this.bctTask4);
            this.bctTask4.SetPresenter(objTask4Presenter);

            objTask5Presenter = new AbstractaCaptureTasksPresenter(this.bctTask5);
            this.bctTask5.SetPresenter(objTask5Presenter);

            objTask6Presenter = new AbstractaCaptureTasksPresenter(this.bctTask6);
            this.bctTask6.SetPresenter(objTask6Presenter);

            objTask7Presenter = new AbstractaCaptureTasksPresenter(this.bctTask7);
            this.bctTask7.SetPresenter(objTask7Presenter);

            objTask8Presenter = new AbstractaCaptureTasksPresenter(this.bctTask8);
            this.bctTask8.SetPresenter(objTask8Presenter);

            objTask9Presenter = new AbstractaCaptureTasksPresenter(this.bctTask9);
            this.bctTask9.SetPresenter(objTask9Presenter);

            objTask10Presenter = new AbstractaCaptureTasksPresenter(this.bctTask10);
            this.bctTask10.SetPresenter(objTask10Presenter);

            // Registered on every request, so SetSquareValues() runs in the browser after each
            // full page load.
            ClientScript.RegisterStartupScript(this.GetType(), "Create", "SetSquareValues();", true);

            //redirect control
            RedirectControl.PersonProcessID = PersonProcessID;
            // Fixed test code that RedirectControl receives for this capture page.
            RedirectControl.TestCode = "IA";
            RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = VacantID;

            // A missing "RecruiterId" value becomes 0; otherwise the stored value must unbox to
            // int.
            RedirectControl.RecruiterID = (GetSessionValue("RecruiterId") == null) ? (int?)0 : (int?)GetSessionValue("RecruiterId");
            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        public void loadPageData()
        {
            // Rebinds the page through its presenter first, then reloads each of the ten task
            // controls in tab order.
            _objPresenter.BindAbstractaCapture();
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

        public string TestTitle
        {
            set
            {
                lblTestTitle.Text = value;
            }
        }

        /// <summary>
        /// These id properties hold nothing on the page itself; each get unboxes whatever
        /// AddSessionValue stored under its key, so the stored type must match the cast exactly.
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
                // The setter boxes a long, which this (long) unbox requires; an int stored under
                // this key would throw InvalidCastException.
                return (long)GetSessionValue(SESSION_EXAMID);
            }
            set
            {
                AddSessionValue(SESSION_EXAMID, value);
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
                AddSessionValue(SESSION_VACANTID, value);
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

        public int AutoSaveMiutes
        {
            get
            {
                // Example: with nothing assigned (0) or -5 the result is 10; with 15 it is 15.
                return (_autoSaveMinutes > 0 ? _autoSaveMinutes : 10);
            }
            set
            {
                _autoSaveMinutes = value;
            }
        }

        public string CandidateName
        {
            set
            {
                LblName.Text = value;
            }
        }

        public void QuestionsAnswersAbstracta(object questionsData, DataTable sections)
        {
            // Any exception inside the loop is swallowed, so sections handled before the failure
            // keep their settings, later ones are skipped, and loadScriptArray still runs.
            try
            {
                TabPanel tpnTask;
                IAbstractaCaptureTasksView objTask;

                foreach (DataRow row in sections.Rows)
                {
                    // Each section row is matched to its tab by position: a "posicionamiento" of 3
                    // finds tpnTask3 and then bctTask3 inside it.
                    tpnTask = (TabPanel)tcnSections.FindControl("tpnTask" + row["posicionamiento"].ToString());
                    tpnTask.HeaderText = row["seccion_descripcion"].ToString();

                    objTask = (IAbstractaCaptureTasksView)tpnTask.FindControl("bctTask" + row["posicionamiento"].ToString());
                    // These casts need the columns to hold boxed ints; any other type throws and
                    // ends the loop through the catch below.
                    objTask.SectionID = (int)row["id_seccion_cuestionario"];
                    objTask.SectionShortInstructions = row["instrucciones_cortas_texto"].ToString();
                    objTask.SectionPosition = (int)row["posicionamiento"];
                    // Each section control receives the current visibility of btnUnlock.
                    objTask.ShowUnlockSectionButton = ShowUnlockButton;
                }
            }
            catch { }

            // questionsData must be a DataTable holding one row per answer, with its section and
            // question positions repeated on each row.
            loadScriptArray((DataTable)questionsData);
        }

        public bool PageIsPostBack
        {
            get
            {
                return this.IsPostBack;
            }
        }

        public int ProtocolID
        {
            get
            {
                // Always 1; assigned values are discarded.
                return 1;
            }
            set
            {
            }
        }

        /// <summary>
        /// Raised by btnCalculate_Click once the answers have been saved.
        /// </summary>
        public event AbstractaCaptureSaveHandler SaveAbstractaCapture;

        /// <summary>
        /// Raised by btnUnlock_Click only when a handler is attached.
        /// </summary>
        public event UnlockExamHandler UnlockExam;

        public void SetDisable()
        {
            this.btnCalculate.Enabled = false;
            // ScriptManager registration also reaches the browser on partial postbacks.
            ScriptManager.RegisterStartupScript(this.Page,
                                this.GetType(),
                                "Deshabilitar",
                                "DeactivateControls();",
                                true);

            StringBuilder sbOutputScript = new StringBuilder(100);

            // Sets the client variable _setDisable to '1' for page scripts to read.
            sbOutputScript.AppendLine("<script type='text/javascript'>");
            sbOutputScript.AppendLine(" _setDisable='1';");
            sbOutputScript.AppendLine("");
            sbOutputScript.AppendLine("</script>");
            LTSetDisable.Text = sbOutputScript.ToString();

        }

        #region Private Methods

        private void loadScriptArray(DataTable answersTable)
        {
            int _rowQuestionPos, _rowAnswerPos, _rowSectionPos;

            // Starting at 0 makes the first row open new section and question arrays unless its
            // positions are 0.
            int _currentSectionPosition = 0;
            int _currentQuestionPosition = 0;

            StringBuilder sbOutputScript = new StringBuilder(1024);

            sbOutputScript.AppendLine("<script type='text/javascript'>");
            sbOutputScript.AppendLine("//***********************************************");
            sbOutputScript.AppendLine("// Answers Array");
            sbOutputScript.AppendLine("//***********************************************");
            // Builds _qa[section][question][answer]; element 0 of each question holds its
            // metadata, and answers sit at their own position numbers.
            sbOutputScript.AppendFormat("var _qa = new Array(1);");
            sbOutputScript.AppendLine();

            foreach (DataRow row in answersTable.Rows)
            {
                _rowSectionPos = int.Parse(row["seccion_pos"].ToString());
                _rowQuestionPos = int.Parse(row["posicionamiento"].ToString());

                // First element.
                if (_currentSectionPosition != _rowSectionPos)
                {
                    // Rows must come grouped by section, then by question; a section or question
                    // that reappears after another one is re-created, replacing what was written
                    // for it before.
                    sbOutputScript.AppendFormat("_qa[{0}] = new Array(1);", _rowSectionPos);
                    sbOutputScript.AppendLine();
                }

                // Example: rows (1,1,1), (1,1,2), (1,2,1) as (section, question, answer) write
                // question 1's metadata once, both of its answers, then question 2's metadata and
                // its answer.
                if (_currentSectionPosition != _rowSectionPos || _currentQuestionPosition != _rowQuestionPos)
                {
                    sbOutputScript.AppendFormat("_qa[{0}][{1}] = new Array(1);", _rowSectionPos, _rowQuestionPos);
                    sbOutputScript.AppendLine();
                    // Metadata slots: 0 question position, 1 encoded question text, 2 question
                    // type id, 3 image URL, 4 question id.
                    sbOutputScript.AppendFormat("_qa[{0}][{1}][0] = new Array(4);", _rowSectionPos, _rowQuestionPos);
                    sbOutputScript.AppendLine();
                    sbOutputScript.AppendFormat("_qa[{0}][{1}][0][0] = '{2}';", _rowSectionPos, _rowQuestionPos, _rowQuestionPos.ToString());
                    sbOutputScript.AppendLine();
                    sbOutputScript.AppendFormat("_qa[{0}][{1}][0][1] = '{2}';", _rowSectionPos, _rowQuestionPos, HttpUtility.JavaScriptStringEncode(row["pregunta_descripcion"].ToString()));
                    sbOutputScript.AppendLine();
                    sbOutputScript.AppendFormat("_qa[{0}][{1}][0][2] = '{2}';", _rowSectionPos, _rowQuestionPos, row["id_tipo_pregunta"].ToString());
                    sbOutputScript.AppendLine();
                    sbOutputScript.AppendFormat("_qa[{0}][{1}][0][3] = '{2}';", _rowSectionPos, _rowQuestionPos, row["url_imagen"].ToString());
                    sbOutputScript.AppendLine();
                    sbOutputScript.AppendFormat("_qa[{0}][{1}][0][4] = '{2}';", _rowSectionPos, _rowQuestionPos, row["id_preguntas_prueba"].ToString());
                    sbOutputScript.AppendLine();
                }

                // The answer position is the index under its question, so position 0 would
                // overwrite the metadata array.
                _rowAnswerPos = int.Parse(row["respuesta_pos"].ToString());

                sbOutputScript.AppendFormat("_qa[{0}][{1}][{2}] = new Array(1);", _rowSectionPos, _rowQuestionPos, _rowAnswerPos);
                sbOutputScript.AppendLine();

                // The answer id is written without quotes, so it becomes a number in the script,
                // while the text beside it is quoted and encoded.
                sbOutputScript.AppendFormat("_qa[{0}][{1}][{2}][0] = {3};", _rowSectionPos, _rowQuestionPos, _rowAnswerPos, row["id_respuestas_prueba"].ToString());
                sbOutputScript.AppendLine();
                sbOutputScript.AppendFormat("_qa[{0}][{1}][{2}][1] = '{3}';", _rowSectionPos, _rowQuestionPos, _rowAnswerPos, HttpUtility.JavaScriptStringEncode(row["respuesta_descripcion"].ToString()));
                sbOutputScript.AppendLine();

                // Remembering the last positions is what lets the next row skip re-creating arrays
                // that already exist.
                _currentSectionPosition = _rowSectionPos;
                _currentQuestionPosition = _rowQuestionPos;
            }

            sbOutputScript.AppendLine("</script>");

            ltlAnswersJS.Text = sbOutputScript.ToString();
        }

        private bool callSaveSections()
        {
            int total = 0;
            // Each task control reports how many answers it holds; only the sum matters here.
            total = this.bctTask1.CountAnswers() +
             this.bctTask2.CountAnswers() +
             this.bctTask3.CountAnswers() +
             this.bctTask4.CountAnswers() +
             this.bctTask5.CountAnswers() +
             this.bctTask6.CountAnswers() +
             this.bctTask7.CountAnswers() +
             this.bctTask8.CountAnswers() +
             this.bctTask9.CountAnswers() +
             this.bctTask10.CountAnswers();

            // With at least one answer anywhere, all ten sections save, including those with none.
            if (total > 0)
            {
                this.bctTask1.SaveAnswers();
                this.bctTask2.SaveAnswers();
                this.bctTask3.SaveAnswers();
                this.bctTask4.SaveAnswers();
                this.bctTask5.SaveAnswers();
                this.bctTask6.SaveAnswers();
                this.bctTask7.SaveAnswers();
                this.bctTask8.SaveAnswers();
                this.bctTask9.SaveAnswers();
                this.bctTask10.SaveAnswers();
                return true;
            }
            else
            {
                // When nothing was answered nothing is saved, and the false result stops
                // btnCalculate_Click from raising SaveAbstractaCapture.
                this.ShowMessage(MultiLangUtils.GetString("Alert.CountAnswers"));
                return false;
            }
        }

        #endregion

        #region Trigger Events

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The result is ignored, so the page is rebound even when nothing was saved.
            callSaveSections();
            loadPageData();
        }

        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            // Saves without rebinding the page or the task controls.
            callSaveSections();
        }

        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            if (callSaveSections())
            {
                // Invoked with no check for null; it runs only after callSaveSections has returned
                // true.
                SaveAbstractaCapture();
                // The success alert is registered only on this path; loadPageData below runs
                // either way.
                ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
            }
            loadPageData();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // The client confirm set in Page_Load must succeed before this handler runs.
            _objPresenter.Clean_Test();
            loadPageData();

        }

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            if (UnlockExam != null)
            {
                UnlockExam();
                // Hidden before the rebind, since QuestionsAnswersAbstracta copies this visibility
                // into every section control.
                ShowUnlockButton = false;
                loadPageData();
            }
        }

        #endregion

        #region Doctest Management

        public bool ShowUnlockButton
        {
            get
            {
                // Backed by the button's Visible flag, which view state keeps across postbacks.
                return btnUnlock.Visible;
            }
            set
            {
                btnUnlock.Visible = value;
            }
        }

        public int Calculated_Times
        {
            get
            {
                // Unboxes the value stored by the setter, so it must have been assigned as an int
                // first.
                return (int)GetSessionValue(SESSION_CALCULATED_TIMES);
            }
            set
            {
                AddSessionValue(SESSION_CALCULATED_TIMES, value);
            }
        }

        #endregion
    }
}

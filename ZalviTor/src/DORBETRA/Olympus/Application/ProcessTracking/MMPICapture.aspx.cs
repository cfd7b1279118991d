/*
 * Drives a web form for capturing answers to a binary-answer test and acts as the view half of a
 * presenter pair. Each request builds a fresh presenter plus a presenter for the redirect control.
 * Exam, test, candidate and process identifiers live in session under fixed keys, while section
 * id, question count and candidate sex ride in hidden fields across postbacks. Button handlers
 * raise the view's events or call the presenter directly, then usually rebind through BindCapture.
 * Questions are rendered into a client-side `_qa` array and letter-to-value functions, and answers
 * are read back from posted form fields whose names follow a prefix-plus-field pattern.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    /// <summary>
    /// Implements the capture view interface, so its public properties and methods are the surface
    /// the presenter reads from and writes to; control fields are filled by the page framework from
    /// the markup.
    /// </summary>
    public class MMPICapture : BasePage, DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IMMPICaptureView
    {
        private int intQuestionOrder = 0;
        /// <summary>
        /// Starts at 9; RowsPerColumn only falls back to 6 when this is set to zero or a negative
        /// number.
        /// </summary>
        private int _rowsPerColumn = 9;
        public int counter = 1;
        /// <summary>
        /// Keys for values kept in session; the matching properties unbox with (int), so reading
        /// one whose key holds no value throws, which is why RecruiterId is null-checked before its
        /// cast.
        /// </summary>
        private const string SESSION_VACANTID = "Session.VacantID";
        private const string SESSION_EXAMID = "Session.ExamID";
        private const string SESSION_TESTID = "Session.TestID";
        private const string SESSION_CANDIDATEID = "Session.CandidateID";
        private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
        private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
        private const string SESSION_PROCESSID = "Session.PersonProcessID";

        protected Label lblTestTitle;
        protected Literal ltlAnswersJS;
        protected ZalviTor.CustomControls.RedirectCapturePages RedirectControl;
        protected MultiLanguage.Controls.MuLaButton MuLaButton1;
        protected MultiLanguage.Controls.MuLaButton btnSave;
        protected MultiLanguage.Controls.MuLaButton btnClear;
        protected ImageButton btnDesbloqueo;
        protected Label Label1;
        protected Label LblName;
        protected Label LblC;
        protected Label lblShortInstruct;
        protected Label LblCapture;
        protected TextBox txt_CaptTime;
        protected AjaxControlToolkit.MaskedEditExtender MskExt;
        protected Label lblBinaryWordTrue;
        protected Label lblBinaryWordFalse;
        protected Repeater repAnswersQuestions;
        protected Label lblPreviousPage;
        protected Label lblPage1;
        protected Label lblPage2;
        protected Label lblPage3;
        protected Label lblPage4;
        protected Label lblPage5;
        protected Label lblPage6;
        protected Label lblPage7;
        protected Label lblPage8;
        protected Label lblPage9;
        protected Label lblPage10;
        protected Label lblPage11;
        protected Label lblNextPage;
        protected Label lblgo;
        protected UpdatePanel udpAutoSave;
        protected Button btnAutoSave;
        protected HiddenField hdnSectionID;
        protected HiddenField hdnSectionPos;
        protected HiddenField hdnNumQuestions;
        protected HiddenField hdnCandidateSex;
        protected HiddenField hdnCurrentPage;
        protected MultiLanguage.Controls.MuLaHidden hdnWithoutFinish;
        protected MultiLanguage.Controls.MuLaHidden hdnAnswerAllQuestions;
        protected MultiLanguage.Controls.MuLaHidden hdnValidateQuestionNum;
        protected MultiLanguage.Controls.MuLaHidden hdnAnswerDifferent;
        protected MultiLanguage.Controls.MuLaHidden hdnAnswerDifferentLetter;
        protected MultiLanguage.Controls.MuLaHidden hdnValidValues;
        protected Literal LTSetDisable;
        protected SecurityManager.Security.SecurityWebControl SecurityWebControl1;
     
        /// <summary>
        /// Recreated on every request by createPresenterObjects, so no presenter state survives
        /// between postbacks.
        /// </summary>
        DORBETRA.Olympus.Presenters.ProcessTracking.MMPICapturePresenter _objPresenter;
        private int intMaxAnswers;
        private int _autoSaveMinutes;
        private RedirectCapturePagesPresenter objRedirectPresenter;

        #region Page control instances
        public int QuestionOrder
        {
            get { return intQuestionOrder; }
            set { intQuestionOrder = value; }
        }

        /// <summary>
        /// Falls back to 5 when the stored value is zero or less, so an unset field (0) reads as 5
        /// and a stored 3 reads as 3.
        /// </summary>
        public int AutoSaveMiutes
        {
            get { return _autoSaveMinutes > 0 ? _autoSaveMinutes : 5; }
            set
            {
                _autoSaveMinutes = value;
            }
        }

        public int VacantID
        {
            get { return (int)GetSessionValue(SESSION_VACANTID); }
            set { AddSessionValue(SESSION_VACANTID, value); }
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

        /// <summary>
        /// Get or set SectionID
        /// </summary>
        public int SectionID
        {
            // int.Parse on the hidden field throws if it is empty or non-numeric, so this is only
            // readable after Page_Load has set it on the first request.
            get { return int.Parse(hdnSectionID.Value); }
            set { hdnSectionID.Value = value.ToString(); }
        }

        /// <summary>
        /// Get or set ExamID
        /// </summary>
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
        /// Write-only; the name goes straight to a label and cannot be read back.
        /// </summary>
        public string CandidateName
        {
            set { LblName.Text = value; }
        }

        /// <summary>
        /// Kept in a hidden field so loadScriptArray can still pick feminine or masculine wording
        /// on postbacks; only the exact value "F" selects feminine text.
        /// </summary>
        public string CandidateSex
        {
            get { return hdnCandidateSex.Value; }
            set { hdnCandidateSex.Value = value; }
        }

        /// <summary>
        /// Gets if the page is a Postback
        /// </summary>
        public bool PageIsPostBack
        {
            get
            {
                return IsPostBack;
            }
        }

        /// <summary>
        /// Gets or sets the number of question showed per column
        /// </summary>
        public int RowsPerColumn
        {
            // A set value of 0 or less reads back as 6, while the initial field value gives 9.
            get { return _rowsPerColumn > 0 ? _rowsPerColumn : 6; }
            set
            {
                _rowsPerColumn = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximun number of answers
        /// </summary>
        public int MaxAnswer
        {
            get { return intMaxAnswers; }
            set { intMaxAnswers = value; }
        }

        /// <summary>
        /// Gets or sets the number of questions in this section
        /// </summary>
        public int NumberOfQuestions
        {
            // Same parse rule as SectionID; loadScriptArray overwrites this with the count of
            // distinct positions it emits.
            get { return int.Parse(hdnNumQuestions.Value); }
            set { hdnNumQuestions.Value = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets the text of txt_CaptTime
        /// </summary>
        public string SaveTime
        {
            get { return txt_CaptTime.Text; }
            set { txt_CaptTime.Text = value; }
        }

        /// <summary>
        /// Gets or sets the test title
        /// </summary>
        public string TestTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the section title
        /// </summary>
        public string SectionTitle
        {
            get;
            set;
        }

        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value.ToString(); }
        }

        /// <summary>
        /// Gets or sets long instructions for the section.
        /// </summary>
        public string SectionLongInstructiones
        {
            get;
            set;
        }

        #endregion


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

        #region Events and Event handling declarations

        public event MMPICaptureSaveHandler MMPICaptureSaveHandler;
        public event MMPIActivateTestHandler MMPIActivateTestHandler;
        public event MMPICaptureAutoSaveHandler MMPICaptureAutoSaveHandler;


        /// <summary>
        /// First-request setup must run before createPresenterObjects, because that method reads
        /// PersonProcessID and other session values these assignments store.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Both ids come from the request (query string or form), parsed with
                // UIUtils.ParseInt given 0 as its second argument.
                ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
                PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);
        
                // Fixed identifiers assigned only on the first load; session and the hidden field
                // carry them through later postbacks.
                TestID = 7;
                QuestionarieID = 15;
                SectionID = 60;

                txt_CaptTime.Attributes.Add("onkeyup", "ValideHour(this);");
                // The confirm text comes from localized resources; if the user cancels, the
                // handler returns false and the clear postback is not sent.
                btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
            }
            // Runs on every request, postbacks included, so event subscriptions made during
            // InitializeView exist before button handlers fire.
            createPresenterObjects();
        }

        private void createPresenterObjects()
        {
            _objPresenter = new DORBETRA.Olympus.Presenters.ProcessTracking.MMPICapturePresenter(this);
            // The presenter is handed this page and initialized immediately.
            _objPresenter.InitializeView();

            RedirectControl.PersonProcessID = this.PersonProcessID;
            RedirectControl.TestCode = "MMPI";
            RedirectControl.CompanyID = this.CurrentCompanyConfiguration.CompanyID;
            RedirectControl.VacantID = this.VacantID;
            // A missing recruiter session entry becomes 0 rather than failing the unboxing cast.
            RedirectControl.RecruiterID = GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId");

            // The redirect control and its presenter reference each other, so SetPresenter must
            // follow construction.
            objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
            RedirectControl.SetPresenter(objRedirectPresenter);
        }

        private void loadPageData()
        {
            _objPresenter.BindCapture();
        }

        /// <summary>
        /// Clears stored results through the presenter, then rebinds so the emptied capture is
        /// rendered.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            _objPresenter.Clean_Test();
            loadPageData();
        }

        /// <summary>
        /// The save event is raised and the success alert registered only when a handler is
        /// subscribed; the page is rebound in either case.
        /// </summary>
        protected void btnCalculate_Click(object sender, EventArgs e)
        {
            if (this.MMPICaptureSaveHandler != null)
            {
                MMPICaptureSaveHandler();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
            }
            loadPageData();
        }

        /// <summary>
        /// Raises the autosave event, not the save event; rebinding and the alert happen only when
        /// a handler exists.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (this.MMPICaptureAutoSaveHandler != null)
            {
                this.MMPICaptureAutoSaveHandler();
                loadPageData();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
            }
        }

        /// <summary>
        /// Unlock raises the activate event and rebinds so the page reflects the new state.
        /// </summary>
        protected void btnDesbloqueo_Click(object sender, ImageClickEventArgs e)
        {
            if (this.MMPIActivateTestHandler != null)
            {
                this.MMPIActivateTestHandler();
                loadPageData();
            }
        }

        /// <summary>
        /// Raises autosave without rebinding or showing an alert, leaving the rendered controls as
        /// they are.
        /// </summary>
        protected void btnAutoSave_Click(object sender, EventArgs e)
        {
            if (MMPICaptureAutoSaveHandler != null)
            {
                this.MMPICaptureAutoSaveHandler();
            }
        }

        #endregion


        /// <summary>
        /// Emits `_qa[pos][0] = [question text, pos]` once per question and
        /// `_qa[pos][respuesta_pos] = [answer text, answer id]` for every row. A new question
        /// starts only when "posicionamiento" differs from the previous row, so a question's rows
        /// must be consecutive. Rows (1,1), (1,2), (2,1) produce `_qa[1][0]`, `_qa[1][1]`,
        /// `_qa[1][2]`, `_qa[2][0]`, `_qa[2][1]` and a count of 2.
        /// </summary>
        private void loadScriptArray(DataTable answersTable)
        {
            int currSectionID, prevSectionID, currQuestionID;
            int questionCount = 0;
            StringBuilder sbScript = new StringBuilder(1024);
            sbScript.AppendLine("<script type='text/javascript'>");
            sbScript.AppendLine("//***********************************************");
            sbScript.AppendLine("// Answers Array");
            sbScript.AppendLine("//***********************************************");
            sbScript.AppendFormat("var _qa = new Array(1);");
            sbScript.AppendLine();
            // Starting at 0 makes the first row open a question, unless that row's position is
            // itself 0, in which case no header entry is written for it.
            prevSectionID = 0;
            currQuestionID = 0;

            string question;
            foreach (DataRow dr in answersTable.Rows)
            {
                currSectionID = (int)dr["posicionamiento"];
                if (prevSectionID != currSectionID)
                {
                    question = dr["pregunta_descripcion"].ToString();
                    // Resolves the combined gender forms in the question text: for "F", a word
                    // ending "o(a), " becomes one ending "a, " and " el (la) " becomes " la "; any
                    // other value, including empty, takes the masculine forms.
                    if (CandidateSex == "F")
                    {
                        question = question.Replace("o(a) ", "a ");
                        question = question.Replace("o(a).", "a.");
                        question = question.Replace("o(a). ", "a. ");
                        question = question.Replace("o(a); ", "a; ");
                        question = question.Replace("o(a), ", "a, ");
                        question = question.Replace(" el (la) ", " la ");
                    }
                    else
                    {
                        question = question.Replace("o(a) ", "o ");
                        question = question.Replace("o(a).", "o.");
                        question = question.Replace("o(a). ", "o. ");
                        question = question.Replace("o(a); ", "o; ");
                        question = question.Replace("o(a), ", "o, ");
                        question = question.Replace(" el (la) ", " el ");
                    }

                    sbScript.AppendFormat("_qa[{0}] = new Array(1);", currSectionID);
                    sbScript.AppendLine();
                    sbScript.AppendFormat("_qa[{0}][0] = new Array(1);", currSectionID);
                    sbScript.AppendLine();
                    // JavaScriptStringEncode escapes quotes and control characters so the text can
                    // sit inside the single-quoted JavaScript literal.
                    sbScript.AppendFormat("_qa[{0}][0][0] = '{1}';", currSectionID, HttpUtility.JavaScriptStringEncode(question));
                    sbScript.AppendLine();
                    sbScript.AppendFormat("_qa[{0}][0][1] = {1};", currSectionID, dr["posicionamiento"].ToString());
                    sbScript.AppendLine();
                    questionCount++;
                }
                currQuestionID = (int)dr["respuesta_pos"];
                sbScript.AppendFormat("_qa[{0}][{1}] = new Array(1);", currSectionID, currQuestionID);
                sbScript.AppendLine();
                sbScript.AppendFormat("_qa[{0}][{1}][0] = '{2}';", currSectionID, currQuestionID, HttpUtility.JavaScriptStringEncode(Convert.ToString(dr["respuesta_descripcion"])));
                sbScript.AppendLine();
                // The answer id is written unquoted, so the client receives it as a number.
                sbScript.AppendFormat("_qa[{0}][{1}][1] = {2};", currSectionID, currQuestionID, dr["id_respuestas_prueba"]);
                sbScript.AppendLine();
                prevSectionID = currSectionID;
            }

            sbScript.AppendLine("</script>");
            // Assigning the literal replaces any script emitted earlier in this request.
            ltlAnswersJS.Text = sbScript.ToString();
            // Counts distinct question positions, overriding the raw row count set just before
            // this method is called.
            NumberOfQuestions = questionCount;
        }

        /// <summary>
        /// Registers two client functions whose names end in the question type, e.g. type "3"
        /// yields getValueFromLetter3 and getLetterFromVal3. The first maps the localized true
        /// letter to 1, the false letter to 0 and anything else to -1; the second maps back, with
        /// '' for other values. Registration keys include the type, so each pair is emitted once
        /// per response.
        /// </summary>
        public void GenerateScriptForQuestionType(string questionType)
        {
            StringBuilder sb = new StringBuilder(1024);
            StringBuilder letterFromValScript = new StringBuilder(1024);
            sb.AppendLine("function getValueFromLetter" + questionType + "(val) ");
            sb.AppendLine("{");
            sb.AppendLine("\tvar numVal = 0;");
            sb.AppendLine("\tswitch (val) {");
            sb.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label" +
                        ".BinaryQuestLetr.True." + questionType));
            sb.AppendLine();
            sb.AppendFormat("\t\tcase '{0}': numVal = 0; break;", MultiLangUtils.GetString("Label" +
                        ".BinaryQuestLetr.False." + questionType));
            sb.AppendLine();
            sb.AppendLine("\t\tdefault: numVal = -1; break;");
            sb.AppendLine("\t}");
            sb.AppendLine("\treturn numVal;");
            sb.AppendLine("}");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "getValueFromLetter" + questionType, sb.ToString(), true);

            letterFromValScript.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            letterFromValScript.AppendLine("{");
            letterFromValScript.AppendLine("\tvar letter = '';");
            letterFromValScript.AppendLine("\tswitch (val) {");
            letterFromValScript.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label" +
                        ".BinaryQuestLetr.True." + questionType));
            letterFromValScript.AppendLine();
            letterFromValScript.AppendFormat("\t\tcase 0: letter = '{0}'; break;", MultiLangUtils.GetString("Label" +
                        ".BinaryQuestLetr.False." + questionType));
            letterFromValScript.AppendLine();
            letterFromValScript.AppendLine("\t\tdefault: letter = ''; break;");
            letterFromValScript.AppendLine("\t}");
            letterFromValScript.AppendLine("\treturn letter;");
            letterFromValScript.AppendLine("}");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "getLetterFromVal" + questionType, letterFromValScript.ToString(), true);
        }

        /// <summary>
        /// Only the first row's question type is checked, and only type "3" generates scripts; an
        /// empty table registers nothing.
        /// </summary>
        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            if (questiosData.Rows.Count > 0)
            {
                string questionTypeID = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                if (questionTypeID == "3")
                {

                    GenerateScriptForQuestionType(questionTypeID);
                }
            }
        }

        /// <summary>
        /// Order matters: the repeater is bound first, then the question count, the `_qa` array and
        /// the letter scripts are produced from the same questions table. A questionsData that is
        /// not a DataTable throws InvalidCastException at the cast.
        /// </summary>
        public void QuestionsAnswersMMPI(object questionsData, DataTable answersData)
        {
            repAnswersQuestions.DataSource = answersData;
            repAnswersQuestions.DataBind();
            NumberOfQuestions = ((DataTable)questionsData).Rows.Count;
            loadScriptArray((DataTable)questionsData);
            RegisterLetterToValScripts((DataTable)questionsData);
        }

        /// <summary>
        /// SetDisable, DisableAll and SetEnabled register under the same type and key, so within
        /// one response only the first registered call reaches the client. The literal additionally
        /// sets the client flag `_setDisable` to '1'.
        /// </summary>
        public void SetDisable()
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
            StringBuilder sbScript = new StringBuilder(100);
            sbScript.AppendLine("<script type='text/javascript'>");
            sbScript.AppendLine(" _setDisable='1';");
            sbScript.AppendLine();
            sbScript.AppendLine("</script>");
            LTSetDisable.Text = sbScript.ToString();
        }

        public void DisableAll()
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateAllControls();", true);
            StringBuilder sbScript = new StringBuilder(100);
            sbScript.AppendLine("<script type='text/javascript'>");
            sbScript.AppendLine(" _setDisable='1';");
            sbScript.AppendLine();
            sbScript.AppendLine("</script>");
            LTSetDisable.Text = sbScript.ToString();
        }

        public void SetEnabled()
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "ActivateControls();", true);
            StringBuilder sbScript = new StringBuilder(100);
            sbScript.AppendLine("<script type='text/javascript'>");
            sbScript.AppendLine(" _setDisable='1';");
            sbScript.AppendLine();
            sbScript.AppendLine("</script>");
        }

        /// <summary>
        /// Same effect as the SaveTime setter.
        /// </summary>
        public void ShowTime(string value)
        {
            txt_CaptTime.Text = value;
        }

        /// <summary>
        /// Calls the client-side ShowMessage function after the page loads.
        /// </summary>
        public void ShowMessage()
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "ShowMessage();", true);
        }

        /// <summary>
        /// Write-only toggle for the unlock button's visibility.
        /// </summary>
        public bool ShowUnlockButton
        {
            set
            {
                btnDesbloqueo.Visible = value;
            }
        }

        /// <summary>
        /// Reads the pair of posted fields "hdnanswer" + fieldName and "answer" + fieldName;
        /// fieldName "12" reads hdnanswer12 and answer12. When both are null or empty, both slots
        /// become null, so callers see one uniform "no answer" shape. If only one is present, the
        /// other keeps whatever was posted, which may be null or an empty string.
        /// </summary>
        public string[] GetValueAnswer(string fieldName)
        {
            string[] vAnswer = new string[2];

            string name = "hdnanswer" + fieldName;
            string valueAnswer = "answer" + fieldName;

            vAnswer[0] = Request[name];
            vAnswer[1] = Request[valueAnswer];
            if (String.IsNullOrEmpty(vAnswer[0]) && String.IsNullOrEmpty(vAnswer[1]))
            {
                vAnswer[0] = null;
                vAnswer[1] = null;
            }
            return vAnswer;
        }
    }
}

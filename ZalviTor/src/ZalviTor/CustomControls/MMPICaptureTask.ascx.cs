/*
 * Renders one question section as a user control that a presenter drives through
 * IMMPICaptureTaskView. SetPresenter must run before LoadControl. QuestionsAnswersMMPI binds the
 * question rows and, for question types 9, 10 and 3, registers client functions whose names carry
 * the type, so scripts for different types do not collide. Posted answers are read from form
 * fields whose names include the section position. On the server a letter scores 1 if it is the
 * true letter, 0 if it is the false one and -1 otherwise, with the letter set chosen by section
 * position. Two interface members throw NotSupportedException.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MultiLanguage.Utils;
using System.Data;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Application.Utils;
using System.Text;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace ZalviTor.CustomControls
{
    /// <summary>
    /// Class MMPICaptureTask
    /// </summary>
    public partial class MMPICaptureTask : System.Web.UI.UserControl, IMMPICaptureTaskView
    {
        /// <summary>
        /// Per-request field; it is not persisted across postbacks.
        /// </summary>
        private int _numberOfQuestions;

        #region Property Presenter
        private MMPICaptureTaskPresenter _controlObjPresenter;
        #endregion


        #region Properties View

        /// <summary>
        /// These four are plain auto-properties that hold whatever the caller sets during the
        /// current request; nothing in this control reads them.
        /// </summary>
        public int CandidateID { get; set; }

        public int CompanyID { get; set; }

        public string CandidateName { get; set; }

        public int QuestionarieID { get; set; }

        #endregion

        #region Methods EVENTS

        /// <summary>
        /// Method Page_Load
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Built only on the first request, with span ids taken from SectionPosition at this
            // moment, which falls back to 0 if the hidden field is still empty.
            if (!IsPostBack)
            {
                loadScript();
            }
        }

        /// <summary>
        /// Set Presenter
        /// </summary>
        /// <param name="objPresenter"></param>
        public void SetPresenter(MMPICaptureTaskPresenter objPresenter)
        {
            // Must be called before LoadControl, which uses _controlObjPresenter without a null
            // check.
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }

        /// <summary>
        /// Mehtod LoadControl
        /// </summary>
        public void LoadControl()
        {
            _controlObjPresenter.BindMMPICapture();
        }

        /// <summary>
        /// btnSaveSection_Click
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        protected void btnSaveSection_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Methods Inherited IMMPICapture
        /// <summary>
        /// Property SectionTitle
        /// </summary>
        public string SectionTitle
        {
            set
            {
                string tempsec = value;
            }
        }

        /// <summary>
        /// Property SectionShortInstructions
        /// </summary>
        public string SectionShortInstructions
        {
            set
            {
                // The only section text setter that puts its value on the page.
                lblShortInstruct.Text = value;
            }
        }

        /// <summary>
        /// Property SectionLongInstructions
        /// </summary>
        public string SectionLongInstructions
        {
            set
            {
                string tempsin = value;
            }
        }

        /// <summary>
        /// QuestionsAnswers
        /// </summary>
        /// <param name="data">.</param>
        public void QuestionsAnswersMMPI(object data)
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            // data must be a DataTable; any other source is bound first and then fails this cast
            // with InvalidCastException.
            RegisterLetterToValScripts((DataTable) data);
        }

        /// <summary>
        /// Property NumberOfQuestions
        /// </summary>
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
        /// Property SectionPosition
        /// </summary>
        public int SectionPosition
        {
            get
            {
                // Kept in a hidden field so it survives postbacks; it also selects the letter set
                // in loadBinaryLetters and the field names in GetValueAnswer.
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
            }
            set
            {
                hdnSectionPos.Value = value.ToString();
            }
        }

        /// <summary>
        /// Property PageIsPostBack
        /// </summary>
        public bool PageIsPostBack
        {
            get
            {
                return (IsPostBack);
            }
        }

        /// <summary>
        /// Property LanguageID
        /// </summary>
        public int LanguageID
        {
            get
            {
                // The host page must implement IMMPICaptureView, or this cast throws
                // InvalidCastException; ExamID makes the same cast.
                return ((IMMPICaptureView)this.Page).LanguageID;
            }
        }

        /// <summary>
        /// Property ExamID
        /// </summary>
        public long ExamID
        {
            get
            {
                return ((IMMPICaptureView)(this.Page)).ExamID;
            }
        }

        /// <summary>
        /// Method GetValueAnswer
        /// </summary>
        public string[] GetValueAnswer(string questionPos)
        {
            string[] result = new string[2];
            // The names carry the section position: position 3 with questionPos "12" reads
            // hdnanswer3_12 and answer3_12, so sections sharing one form read separate fields.
            string hdnname = "hdnanswer" + SectionPosition.ToString() + "_";
            string answername = "answer" + SectionPosition.ToString() + "_";
            result[0] = Request[hdnname + questionPos];
            result[1] = Request[answername + questionPos];

            // An empty hidden field blanks both entries; otherwise the posted values are returned
            // without any letter conversion.
            if (String.IsNullOrEmpty(result[0]))
            {
                result[0] = "";
                result[1] = "";
            }
            return result;
        }

        public string[] GetValueAnswerB(string questionPos)
        {
            return new string[2];
        }

        public int GetRespValueAnswer(string letter)
        {
            // Scores by the section's letters. In position 3 the type 9 true letter gives 1 and
            // its false letter gives 0. Any other letter, or any letter in a section without a
            // mapping, gives -1.
            return getValueFromLetter(letter);
        }

        /// <summary>
        /// SaveAnswers
        /// </summary>
        public void SaveAnswers()
        {
        }

        /// <summary>
        /// Method CountAnswers
        /// </summary>
        /// <returns>.</returns>
        public int CountAnswers()
        {
            return 1;
        }

        /// <summary>
        /// Method SetDisable
        /// </summary>
        public void SetDisable()
        {
        }

        #endregion

        #region Register Scripts
        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            if (questiosData.Rows.Count > 0)
            {
                string idQuestionType = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                // Only types 9, 10 and 3 get client scripts, and only the first row's
                // id_tipo_pregunta is checked; an empty table registers nothing.
                if (idQuestionType == "9" || idQuestionType == "10" || idQuestionType == "3")
                {
                    GenerateScriptForQuestionType(idQuestionType);
                }
            }

        }

        /// <summary>
        /// Server-side scoring with the same encoding as the client getValueFromLetterN functions:
        /// 1 for true, 0 for false and -1 otherwise. Because 0 means false here, -1 is the only
        /// result that marks an unrecognized letter.
        /// </summary>
        private int getValueFromLetter(string letter)
        {
            loadBinaryLetters();

            int val = 0;

            // A section with no mapping leaves both letters as "", and an empty letter gives -1.
            if (!String.IsNullOrEmpty(letter) && letter == _trueAnswer)
            {
                val = 1;
            }
            else if (!String.IsNullOrEmpty(letter) && letter == _falseAnswer)
            {
                val = 0;
            }
            else
            {
                val = -1;
            }

            return val;
        }

        /// <summary>
        /// The letters are resolved from SectionPosition on first use and then kept, so changing
        /// SectionPosition later in the same request does not change them.
        /// </summary>
        private string _trueAnswer = null;
        private string _falseAnswer = null;
        private void loadBinaryLetters()
        {
            if (_trueAnswer == null)
            {
                // Section position picks the question type's strings: position 3 uses type 9,
                // position 2 uses type 10 and position 8 uses type 3. Client scripts are chosen by
                // question type instead, so client and server agree only when a section holds the
                // matching type.
                switch (SectionPosition)
                {
                    case 3:
                        _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.9");
                        break;
                    case 2:
                        _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.10");
                        break;
                    case 8:
                        _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.3");
                        break;
                    default:
                        _trueAnswer = "";
                        break;
                }
            }
            if (_falseAnswer == null)
            {
                switch (SectionPosition)
                {
                    case 3:
                        _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.9");
                        break;
                    case 2:
                        _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.10");
                        break;
                    case 8:
                        _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.3");
                        break;
                    default:
                        _falseAnswer = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Emits two functions whose names end in the type; "9" yields getValueFromLetter9 and
        /// getLetterFromVal9. The localized letters become single-quoted case labels. True maps to
        /// 1 and false to 0 in both directions, and any other input maps to -1 or ''.
        /// </summary>
        public void GenerateScriptForQuestionType(string questionType)
        {
            StringBuilder str = new StringBuilder(1024);
            StringBuilder letterFromValScript = new StringBuilder(1024);

            // generate function for letter
            str.AppendLine("function getValueFromLetter" + questionType + "(val) ");
            str.AppendLine("{");
            str.AppendLine("\tvar numVal = 0;");
            str.AppendLine("\tswitch (val) {");
            str.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
            str.AppendLine();
            str.AppendFormat("\t\tcase '{0}': numVal = 0; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
            str.AppendLine();
            str.AppendLine("\t\tdefault: numVal = -1; break;");
            str.AppendLine("\t}");
            str.AppendLine("\treturn numVal;");
            str.AppendLine("}");

            // Keyed by type, so a second control on the page with the same question type skips
            // registration.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter" + questionType))
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getValueFromLetter" + questionType, str.ToString(), true);

            // generate function for value
            letterFromValScript.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            letterFromValScript.AppendLine("{");
            letterFromValScript.AppendLine("\tvar letter = '';");
            letterFromValScript.AppendLine("\tswitch (val) {");
            letterFromValScript.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
            letterFromValScript.AppendLine();
            letterFromValScript.AppendFormat("\t\tcase 0: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
            letterFromValScript.AppendLine();
            letterFromValScript.AppendLine("\t\tdefault: letter = ''; break;");
            letterFromValScript.AppendLine("\t}");
            letterFromValScript.AppendLine("\treturn letter;");
            letterFromValScript.AppendLine("}");

            if (!Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal" + questionType))
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getLetterFromVal" + questionType, letterFromValScript.ToString(), true);
        }
        #endregion


        /// <summary>
        /// Always writes five answer spans plus an ImageResp_ span, whatever the section, and every
        /// id ends in SectionPosition; position 2 gives lnkAnswer5_2 and ImageResp_2.
        /// </summary>
        private void loadScript()
        {

            StringBuilder str = new StringBuilder(1024);
            str.AppendLine("<table class=" + '"' + "regular-label" + '"' + ">");

            str.AppendLine("<tr>");
            str.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + SectionPosition.ToString() + '"' + "> </span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("<tr>");
            str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + " ><span id=" +
                           '"' + "lnkAnswer1_" + SectionPosition.ToString() + '"' + " ></span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("<tr>");
            str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                '"' + "lnkAnswer2_" + SectionPosition.ToString() + '"' + "></span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("<tr>");
            str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                '"' + "lnkAnswer3_" + SectionPosition.ToString() + '"' + "></span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("<tr>");
            str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                '"' + "lnkAnswer4_" + SectionPosition.ToString() + '"' + "></span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                '"' + "lnkAnswer5_" + SectionPosition.ToString() + '"' + "></span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("<tr>");
            str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                '"' + "ImageResp_" + SectionPosition.ToString() + '"' + "></span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("</table>");

            // The Literal outputs this HTML as is.
            ltlQuestionArea.Text = str.ToString();
        }

        public string[][] GetSquareValues()
        {
            // An interface member this control does not support; callers must not invoke it on
            // this view.
            throw new NotSupportedException();
        }

        /// <summary>
        /// This three-argument overload is unsupported too; only GetValueAnswer(string) reads
        /// answers here.
        /// </summary>
        public string[] GetValueAnswer(string questionPos, string answerPos, int nanswers)
        {
            throw new NotSupportedException();
        }
    }
}

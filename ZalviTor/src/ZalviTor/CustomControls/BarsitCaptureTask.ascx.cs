/*
 * Renders one question section as a user control that a presenter drives through
 * IBarsitCaptureTasksView. SetPresenter must run first, because LoadControl, SaveAnswers and
 * CountAnswers call the stored presenter without a null check. QuestionsAnswersBarsit binds the
 * question rows to the DataList. For question type 13 it also registers client functions that
 * convert between localized answer letters and numbers. On postback, GetValueAnswer and
 * GetValueAnswer2Types read answers straight from posted form fields, and the section position and
 * ID travel in hidden fields so they survive round trips. Exam, language and key code come from
 * the host page, which must implement IBarsitCaptureView.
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
    /// Class BarsitCapture
    /// </summary>
    public partial class BarsitCaptureTask : System.Web.UI.UserControl, IBarsitCaptureTasksView
    {
        /// <summary>
        /// Plain instance field: like every field of this control it is rebuilt on each request and
        /// holds only what was set during the current one.
        /// </summary>
        private int _numberOfQuestions;

        #region Property Presenter
        /// <summary>
        /// Barsit Presenter Object
        /// </summary>
        private BarsitCaptureTasksPresenter _controlObjPresenter;
        #endregion

        #region Methods EVENTS

        /// <summary>
        /// Method Page_Load
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The placeholder table is built only on the first request, and its span ids use the
            // SectionPosition read at this moment, which falls back to 0 if the hidden field is
            // still empty.
            if (!IsPostBack)
            {
                loadScript();
            }
        }

        /// <summary>
        /// Set Presenter
        /// </summary>
        /// <param name="objPresenter"></param>
        public void SetPresenter(BarsitCaptureTasksPresenter objPresenter)
        {
            // Must be called before LoadControl, SaveAnswers or CountAnswers, which all use
            // _controlObjPresenter without checking it for null.
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }

        /// <summary>
        /// Mehtod LoadControl
        /// </summary>
        public void LoadControl()
        {
            _controlObjPresenter.BindBarsitCapture();
        }

        /// <summary>
        /// btnUnlock_Click
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
        }

        /// <summary>
        /// Method dliAnswers_ItemDataBound
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        protected void dliAnswers_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // ShouldDisable is a per-request flag set by the caller; it has to be set before
            // DataBind runs for this handler to see it.
            if (ShouldDisable)
            {
                foreach (Control ctrl in e.Item.Controls)
                {
                    string id = ctrl.ClientID;
                }
            }
        }

        #endregion

        #region Methods Inherited IBarcitCaptureTask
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
                // Of the three section text setters, this is the only one that puts its value on
                // the page, through lblShortInstruct.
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
        /// Property ShowUnlockSectionButton
        /// </summary>
        public bool ShowUnlockSectionButton
        {
            set
            {
                btnUnlock.Visible = false;
            }
        }

        /// <summary>
        /// QuestionsAnswers
        /// </summary>
        /// <param name="data">.</param>
        public void QuestionsAnswersBarsit(object data)
        {
            // DataBind raises dliAnswers_ItemDataBound once per item, so ShouldDisable must
            // already hold its final value here.
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            // data must be a DataTable; any other source is bound first and then throws
            // InvalidCastException here, before any script is registered.
            RegisterLetterToValScripts((DataTable) data);
        }


        /// <summary>
        /// SaveAnswers
        /// </summary>
        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers();
        }

        /// <summary>
        /// Method CountAnswers
        /// </summary>
        /// <returns>.</returns>
        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswersTask();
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
        /// SectionPosition
        /// </summary>
        public int SectionPosition
        {
            get
            {
                // Kept in a hidden field so the value survives postbacks; an empty or non-numeric
                // value yields the fallback 0 passed here.
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
            }
            set
            {
                hdnSectionPos.Value = value.ToString();
            }
        }

        /// <summary>
        /// Property SectionID.
        /// </summary>
        public int SectionID
        {
            get
            {
                return UIUtils.ParseInt(hdnSectionID.Value, 0);
            }
            set
            {
                hdnSectionID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Property MaxAnswer, by section position
        /// </summary>
        public int MaxAnswer
        {
            get
            {
                int maxAnswer = 1;
                // The starting 1 is always replaced: position 4 gives 5, position 2 gives 3, and
                // an unlisted position such as 3 (or 0 from an empty hidden field) gives 2.
                switch (SectionPosition)
                {
                    case 1: //30 Fields
                        maxAnswer = 4;
                        break;
                    case 2: // Personnality
                        maxAnswer = 3;
                        break;
                    case 4: //Remote Leadership
                        maxAnswer = 5;
                        break;
                    case 7: // Management Development
                        maxAnswer = 4;
                        break;
                    case 9: //5 personality factors
                        maxAnswer = 5;
                        break;
                    default:
                        maxAnswer = 2;
                        break;
                }
                return maxAnswer;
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
        /// Property ExamID
        /// </summary>
        public long ExamID
        {
            get
            {
                // The host page must implement IBarsitCaptureView, or this cast throws
                // InvalidCastException; LanguageID and KeyCode make the same cast.
                return ((IBarsitCaptureView)(this.Page)).ExamID;
            }
        }

        /// <summary>
        /// Property LanguageID
        /// </summary>
        public int LanguageID
        {
            get
            {
                return ((IBarsitCaptureView)this.Page).LanguageID;
            }
        }

        /// <summary>
        /// Method GetValueAnswer
        /// </summary>
        public string[] GetValueAnswer(string questionPos)
        {
            string[] result = new string[2];
            // These names have no section prefix: questionPos "5" reads form fields hdnanswer_5
            // and answer_5, so two such controls on one form would read the same fields.
            string hdnname = "hdnanswer_";
            string answername = "answer_";
            result[0] = Request[hdnname + questionPos];
            result[1] = Request[answername + questionPos];

            // The hidden field alone decides: if it is null or empty both entries become "", even
            // when the answer field was posted.
            if (String.IsNullOrEmpty(result[0]))
            {
                result[0] = "";
                result[1] = "";
            }
            else if (SectionPosition == 3 || SectionPosition == 4)
            { // VARK or Learning
                // For positions 3 and 4 the posted numeric value is replaced by one derived on the
                // server from the hidden field's letter: the true letter gives "1", the false
                // letter "2", anything else "-1".
                result[1] = getValueFromLetter(result[0]).ToString();
            }
            return result;
        }

        /// <summary>
        /// Also reads a second answer pair whose field names end in "B": questionPos "5" reads
        /// hdnanswer_5B and answer_5B as well. An empty first hidden field blanks all four entries,
        /// and the letter conversion for positions 3 and 4 only rewrites result[1], never the B
        /// pair.
        /// </summary>
        public string[] GetValueAnswer2Types(string questionPos)
        {
            string[] result = new string[4];
            string hdnname = "hdnanswer_";
            string answername = "answer_";
            result[0] = Request[hdnname + questionPos];
            result[1] = Request[answername + questionPos];
            result[2] = Request[hdnname + questionPos + "B"];
            result[3] = Request[answername + questionPos + "B"];

            if (String.IsNullOrEmpty(result[0]))
            {
                result[0] = "";
                result[1] = "";
                result[2] = "";
                result[3] = "";
            }
            else if (SectionPosition == 3 || SectionPosition == 4)
            { // VARK or Learning
                result[1] = getValueFromLetter(result[0]).ToString();
            }
            return result;
        }

        /// <summary>
        /// Method GetValueAnswerB
        /// </summary>
        public string[] GetValueAnswerB(string questionPos)
        {
            return new string[2];
        }
        /// <summary>
        /// Method GetRespValueAnswer
        /// </summary>
        public int GetRespValueAnswer(string letter)
        {
            // Maps upper-case letters A to E onto 1 to 5; any other input, including lower case,
            // an empty string or null, gives -1.
            int ret;
            switch (letter)
            {
                case "A":
                    ret = 1;
                    break;
                case "B":
                    ret = 2;
                    break;
                case "C":
                    ret = 3;
                    break;
                case "D":
                    ret = 4;
                    break;
                case "E":
                    ret = 5;
                    break;
                default:
                    ret = -1;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Backing field for ShouldDisable; starts as false on each request.
        /// </summary>
        private bool _shouldDisable;
        /// <summary>
        /// Property ShouldDisable
        /// </summary>
        public bool ShouldDisable
        {
            get
            {
                return _shouldDisable;
            }
            set
            {
                _shouldDisable = value;
            }
        }
        #endregion

        #region Register Scripts
        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            // An empty table registers nothing. Only the first row's id_tipo_pregunta is checked,
            // so the whole table is handled by that row's type.
            if (questiosData.Rows.Count > 0)
            {
                string idQuestionType = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                // Only question type 13 gets client scripts; for any other type this control
                // registers neither getValueFromLetter nor getLetterFromVal.
                if (idQuestionType == "13")
                {

                    StringBuilder str = new StringBuilder(1024);
                    StringBuilder letterFromValScript = new StringBuilder(1024);

                    // generate function for letter
                    str.AppendLine("function getValueFromLetter(val) ");
                    str.AppendLine("{");
                    str.AppendLine("\tvar numVal = 0;");
                    str.AppendLine("\tswitch (val) {");
                    // The client mapping (true letter to 1, false letter to 2) matches the
                    // server's getValueFromLetter, so both sides encode an answer the same way.
                    str.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + idQuestionType));
                    str.AppendLine();
                    str.AppendFormat("\t\tcase '{0}': numVal = 2; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + idQuestionType));
                    str.AppendLine();
                    str.AppendLine("\t\tdefault: numVal = -1; break;");
                    str.AppendLine("\t}");
                    str.AppendLine("\treturn numVal;");
                    str.AppendLine("}");

                    // The key check keeps a second instance of this control on the same page from
                    // registering the function again.
                    if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter"))
                        Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getValueFromLetter", str.ToString(), true);

                    // generate function for value
                    letterFromValScript.AppendLine("function getLetterFromVal(val) ");
                    letterFromValScript.AppendLine("{");
                    letterFromValScript.AppendLine("\tvar letter = '';");
                    letterFromValScript.AppendLine("\tswitch (val) {");
                    letterFromValScript.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + idQuestionType));
                    letterFromValScript.AppendLine();
                    letterFromValScript.AppendFormat("\t\tcase 2: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + idQuestionType));
                    letterFromValScript.AppendLine();
                    letterFromValScript.AppendLine("\t\tdefault: letter = ''; break;");
                    letterFromValScript.AppendLine("\t}");
                    letterFromValScript.AppendLine("\treturn letter;");
                    letterFromValScript.AppendLine("}");

                    if (!Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal"))
                        Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getLetterFromVal", letterFromValScript.ToString(), true);
                }
            }

        }

        /// <summary>
        /// Server-side twin of the client getValueFromLetter. It compares the letter exactly with
        /// the cached localized letters and returns 1 for true, 2 for false and -1 otherwise. It
        /// always uses the type 13 strings, whatever the section position.
        /// </summary>
        private int getValueFromLetter(string letter)
        {
            loadBinaryLetters();

            int val = 0;

            if (letter == _trueAnswer)
            {
                val = 1;
            }
            else if (letter == _falseAnswer)
            {
                val = 2;
            }
            else
            {
                val = -1;
            }

            return val;
        }

        /// <summary>
        /// Cache for the localized letters; null means they have not been loaded yet in this
        /// request.
        /// </summary>
        private string _trueAnswer = null;
        private string _falseAnswer = null;
        private void loadBinaryLetters()
        {
            if (_trueAnswer == null)
            {
                _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.13");
            }
            if (_falseAnswer == null)
            {
                _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.13");
            }
        }
        #endregion

        /// <summary>
        /// Builds a table of empty spans whose ids end in SectionPosition; position 4 gives
        /// spnQuestionNum4 and lnkAnswer1_4 through lnkAnswer5_4. Three answer spans are always
        /// written, a fourth for positions 1, 4, 7 and 9, and a fifth for 4 and 9. So for positions
        /// 1, 2, 4, 7 and 9 the span count equals MaxAnswer.
        /// </summary>
        private void loadScript()
        {

            StringBuilder str = new StringBuilder(1024);
            str.AppendLine("<table class=" + '"' + "regular-label" + '"' + ">");

            str.AppendLine("<tr>");
            str.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + SectionPosition.ToString() + '"' + "> </span></td>");
            str.AppendLine("</tr>");

            str.AppendLine("<tr>");
            str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                '"' + "lnkAnswer1_" + SectionPosition.ToString() + '"' + "></span></td>");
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
            if (SectionPosition == 1 || SectionPosition == 4 || SectionPosition == 7 || SectionPosition == 9)
            {
                str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                    '"' + "lnkAnswer4_" + SectionPosition.ToString() + '"' + "></span></td>");
                str.AppendLine("</tr>");
            }
            if (SectionPosition == 4 || SectionPosition == 9)
            {
                str.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" +
                    '"' + "lnkAnswer5_" + SectionPosition.ToString() + '"' + "></span></td>");
                str.AppendLine("</tr>");
            }

            str.AppendLine("</table>");

            // The Literal outputs this HTML as is.
            ltlQuestionArea.Text = str.ToString();
        }

        /// <summary>
        /// Property KeyCode
        /// </summary>
        public string KeyCode
        {
            get
            {
                // Same host page cast as ExamID; the page must implement IBarsitCaptureView.
                return ((IBarsitCaptureView)this.Page).KeyCode;
            }
        }
    }
}

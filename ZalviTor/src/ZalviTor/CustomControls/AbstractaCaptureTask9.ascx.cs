/*
 * A web user control that shows one section of an answer-capture form and hands loading, saving
 * and counting to an AbstractaCaptureTasksPresenter. The host calls SetPresenter before anything
 * else: it stores the presenter and asks it to initialize this view, and LoadControl then asks the
 * presenter to bind. Bound question data arrives through QuestionsAnswersTerman or
 * QuestionsAnswersAbstracta. It fills the answer DataList and, for binary questions, registers
 * client functions that convert between letters and numbers. Section ID and position are kept in
 * hidden fields so they survive postbacks. The position decides the answer count, the placeholder
 * markup and the form keys that the GetValueAnswer methods read.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using System.Text;
using MultiLanguage.Utils;

namespace ZalviTor.CustomControls
{
    public class AbstractaCaptureTask9 : System.Web.UI.UserControl, IAbstractaCaptureTasksView
    {
        protected System.Web.UI.WebControls.ImageButton btnUnlock;
        protected System.Web.UI.WebControls.Label LblC;
        protected System.Web.UI.UpdateProgress updPrgSaveSection;
        protected System.Web.UI.WebControls.Label lblShortInstruct;
        protected System.Web.UI.WebControls.Literal ltlQuestionArea;
        protected System.Web.UI.WebControls.DataList dliAnswers;
        protected System.Web.UI.UpdatePanel udpSaveSection;
        protected System.Web.UI.WebControls.ImageButton btnSaveSection;
        protected System.Web.UI.WebControls.HiddenField hdnSectionID;
        protected System.Web.UI.WebControls.HiddenField hdnSectionPos;

        private int _numberOfQuestions = 0;

        /// <summary>
        /// Assigned only in SetPresenter. LoadControl, SaveAnswers and CountAnswers dereference it,
        /// so calling them before SetPresenter throws NullReferenceException.
        /// </summary>
        private AbstractaCaptureTasksPresenter _controlObjPresenter;

        protected void Page_Load(object sender, EventArgs e)
        {
            // loadScript runs only on the first request. It reads SectionPosition from the hidden
            // field, so the position must already be stored there for the span ids to carry the
            // right suffix.
            if (!IsPostBack)
            {
                loadScript();
            }
        }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="objPresenter">The obj presenter.</param>
        public void SetPresenter(AbstractaCaptureTasksPresenter objPresenter)
        {
            _controlObjPresenter = objPresenter;
            // The field is assigned before InitializeView runs, so members of this control that
            // delegate to the presenter already work during that call.
            _controlObjPresenter.InitializeView();
        }

        public void LoadControl()
        {

            _controlObjPresenter.BindAbstractaCapture();

        }

        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }

        /// <summary>
        /// Btns the unlock_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Web.UI.ImageClickEventArgs"/> instance containing the event data.</param>
        protected void btnUnlock_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // The unlock and the reload happen only when a handler is attached. With no subscriber
            // the click does nothing.
            if (UnlockSection != null)
            {
                UnlockSection();
                // The capture page is reloaded with PersonProcessID and EXAMID copied as-is from
                // the current request, and a missing value becomes an empty string. The
                // one-argument Redirect also ends the current response.
                Response.Redirect("AbstractaCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }

        public event UnlockSectionHandler UnlockSection;

        public bool ShowUnlockSectionButton
        {
            // Write-only. It just shows or hides the unlock button.
            set { btnUnlock.Visible = value; }
        }
        /// <summary>
        /// data is bound as an object and then cast to DataTable. Any other type throws
        /// InvalidCastException after binding, and null passes the cast but fails when
        /// RegisterLetterToValScripts reads its rows.
        /// </summary>
        public void QuestionsAnswersTerman(object data)
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            //register scripts for the radio button lists
            this.RegisterLetterToValScripts((DataTable)data);
        }

        /// <summary>
        /// Saves the answers.
        /// </summary>
        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers_Task9();
        }

        /// <summary>
        /// Counts the answers.
        /// </summary>
        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswers_Task9();
        }

        /// <summary>
        /// Sets the section title.
        /// </summary>
        /// <value>The section title.</value>
        public string SectionTitle
        {
            // The value is accepted and discarded. Nothing in this control displays a title.
            set
            {
            }
        }
        /// <summary>
        /// Sets the section short instructions.
        /// </summary>
        /// <value>The section short instructions.</value>
        public string SectionShortInstructions
        {
            set
            {
                // Only the short instructions are shown. The long-instructions setter below
                // discards its value.
                lblShortInstruct.Text = value;
            }
        }
        /// <summary>
        /// Sets the section long instructions.
        /// </summary>
        /// <value>The section long instructions.</value>
        public string SectionLongInstructions
        {
            set
            {
            }
        }
        /// <summary>
        /// Gets or sets the section position.
        /// </summary>
        /// <value>The section position.</value>
        public int SectionPosition
        {
            get
            {
                // The value lives in a hidden field so it round-trips with the form. An empty or
                // non-numeric field is handed to UIUtils.ParseInt with 0 as the fallback argument.
                return (UIUtils.ParseInt(hdnSectionPos.Value, 0));
            }
            set
            {
                hdnSectionPos.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the section ID.
        /// </summary>
        /// <value>The section ID.</value>
        public int SectionID
        {
            get
            {
                // Same hidden-field round trip as SectionPosition, also with 0 as the ParseInt
                // fallback.
                return (UIUtils.ParseInt(hdnSectionID.Value, 0));
            }
            set
            {
                hdnSectionID.Value = value.ToString();
            }
        }

        /// <summary>
        /// Gets the max answer.
        /// </summary>
        /// <value>The max answer.</value>
        public int MaxAnswer
        {
            get
            {
                // Answer choices per question by section position. Positions 1 and 7 give 4, 2
                // gives 3, and 4 and 9 give 5. Any other value, including 0 from an empty field,
                // gives 2. For positions 1, 2, 4, 7 and 9 this equals the number of lnkAnswer
                // spans loadScript emits.
                int maxAnswer = 1;
                switch (this.SectionPosition)
                {
                    case 1: maxAnswer = 4; break;
                    case 2: maxAnswer = 3; break;
                    case 4: maxAnswer = 5; break;
                    case 7: maxAnswer = 4; break;
                    case 9: maxAnswer = 5; break;
                    default: maxAnswer = 2; break;
                }
                return maxAnswer;
            }
        }

        /// <summary>
        /// Gets or sets the number of questions.
        /// </summary>
        /// <value>The number of questions.</value>
        public int NumberOfQuestions
        {
            get { return _numberOfQuestions; }
            set { _numberOfQuestions = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [page is post back].
        /// </summary>
        /// <value><c>true</c> if [page is post back]; otherwise, <c>false</c>.</value>
        public bool PageIsPostBack
        {
            // Exposes the control's own IsPostBack through the view interface.
            get { return this.IsPostBack; }
        }

        /// <summary>
        /// Gets the exam ID.
        /// </summary>
        /// <value>The exam ID.</value>
        public long ExamID
        {
            // Read from the host page, which must implement IAbstractaCaptureView. On any other
            // page the cast throws InvalidCastException.
            get { return ((IAbstractaCaptureView)this.Page).ExamID; }
        }

        /// <summary>
        /// Gets the language ID.
        /// </summary>
        /// <value>The language ID.</value>
        public int LanguageID
        {
            get { return ((IAbstractaCaptureView)this.Page).LanguageID; }
        }

        /// <summary>
        /// Gets the value answer.
        /// </summary>
        /// <param name="questionPos">The question pos.</param>
        public string[] GetValueAnswer(string questionPos)
        {
            // Slot 0 comes from the hidden field and slots 1 and 2 from the visible answer field.
            // With SectionPosition 4 and questionPos "7", the keys are "hdnanswer4_7" and
            // "answer4_7".
            string[] answer = new string[3];

            string lookForHdnVal = "hdnanswer" + SectionPosition.ToString() + "_";
            string lookForAnsVal = "answer" + SectionPosition.ToString() + "_";
            string lookForSpnVal = "answer" + SectionPosition.ToString() + "_";

            answer[0] = Request[lookForHdnVal + questionPos];
            answer[1] = Request[lookForAnsVal + questionPos];
            answer[2] = Request[lookForSpnVal + questionPos];

            // The hidden field decides presence. If it is missing or empty, all three slots become
            // empty strings even when the visible field was posted, so callers never get null
            // here.
            if (string.IsNullOrEmpty(answer[0]))
            {
                answer[0] = "";
                answer[1] = "";
                answer[2] = "";
            }
            return answer;
        }

        /// <summary>
        /// Gets the value answer B.
        /// </summary>
        /// <param name="questionPos">The question pos.</param>
        public string[] GetValueAnswerB(string questionPos)
        {
            string[] answerB = new string[3];

            // Same scheme as GetValueAnswer with "B" inserted. Position 4 and question "7" read
            // "hdnanswerB4_7" and "answerB4_7".
            string lookForHdnVal = "hdnanswerB" + SectionPosition.ToString() + "_";
            string lookForAnsVal = "answerB" + SectionPosition.ToString() + "_";
            string lookForSpnVal = "answerB" + SectionPosition.ToString() + "_";

            answerB[0] = Request[lookForHdnVal + questionPos];
            answerB[1] = Request[lookForAnsVal + questionPos];
            answerB[2] = Request[lookForSpnVal + questionPos];

            if (string.IsNullOrEmpty(answerB[0]))
            {
                answerB[0] = "";
                answerB[1] = "";
                answerB[2] = "";
            }
            return answerB;
        }

        /// <summary>
        /// Gets the resp value answer.
        /// </summary>
        /// <param name="letter">The letter.</param>
        public int GetRespValueAnswer(string letter)
        {
            // Maps a letter to its 1-based choice number, from A=1 to E=5. The match is
            // case-sensitive, so "a", null or any other text gives -1.
            switch (letter)
            {
                case "A": return 1;
                case "B": return 2;
                case "C": return 3;
                case "D": return 4;
                case "E": return 5;
                default: return -1;
            }
        }

        public void QuestionsAnswersAbstracta(object data)
        {
            // Same binding and cast rules as QuestionsAnswersTerman: data must be a non-null
            // DataTable.
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            //register scripts for the radio button lists
            this.RegisterLetterToValScripts((DataTable)data);
        }

        public string[] GetValueAnswer(string questionPos, string answerPos, int nanswers)
        {
            string[] answer = new string[3];

            // Here the hidden-field key uses SectionID while the visible keys use SectionPosition.
            // With SectionID 35, position 4 and question "2", the keys read are "hdnanswer35_2"
            // and "answer4_2".
            string lookForHdnVal = "hdnanswer" + SectionID.ToString() + "_";
            string lookForAnsVal = "answer" + SectionPosition.ToString() + "_";
            string lookForSpnVal = "answer" + SectionPosition.ToString() + "_";

            answer[0] = Request[lookForHdnVal + questionPos];
            answer[1] = Request[lookForAnsVal + questionPos];
            answer[2] = Request[lookForSpnVal + questionPos];

            // As in the one-argument overload, an absent hidden value empties all three slots.
            if (string.IsNullOrEmpty(answer[0]))
            {
                answer[0] = "";
                answer[1] = "";
                answer[2] = "";
            }
            return answer;
        }

        public string Cuadernillo
        {
            get
            { return LblC.Text; }
            // The getter returns the whole label, prefix included, so setting "3" reads back as
            // "Cuadernillo 3".
            set { LblC.Text ="Cuadernillo "+ value; }
        }



        /// <summary>
        /// Registers the function to translate the radio button lists values.
        /// </summary>
        /// <param name="questiosData">The questios data.</param>
        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            // An empty table registers nothing. Only the first row's id_tipo_pregunta is checked,
            // and that type decides for the whole table.
            if (questiosData.Rows.Count > 0)
            {
                string quesTypeID = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                // Type 13 is the only one that gets the conversion functions.
                if (quesTypeID == "13")//binary question
                {
                    StringBuilder sbLetterToVal = new StringBuilder(1024);
                    StringBuilder sbValToLetter = new StringBuilder(1024);

                    sbLetterToVal.AppendLine("function getValueFromLetter(val) ");
                    sbLetterToVal.AppendLine("{");
                    sbLetterToVal.AppendLine("\tvar numVal = 0;");
                    sbLetterToVal.AppendLine("\tswitch (val) {");
                    // The letter comes from a MultiLangUtils key suffixed with the type id, here
                    // Label.BinaryQuestLetr.True.13, so it follows the current language. The true
                    // letter maps to 1 and the false letter to 2, the same pairs getLetterFromVal
                    // uses in reverse.
                    sbLetterToVal.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + quesTypeID));
                    // AppendFormat adds no line break, so this ends the case line.
                    sbLetterToVal.AppendLine();
                    sbLetterToVal.AppendFormat("\t\tcase '{0}': numVal = 2; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + quesTypeID));
                    sbLetterToVal.AppendLine();
                    sbLetterToVal.AppendLine("\t\tdefault: numVal = -1; break;");
                    sbLetterToVal.AppendLine("\t}");
                    sbLetterToVal.AppendLine("\treturn numVal;");
                    sbLetterToVal.AppendLine("}");

                    // The fixed key means repeated binds, or several instances of this control on
                    // one page, leave a single copy of the function. The final true argument wraps
                    // the text in script tags.
                    if (!(this.Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter")))
                    {
                        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getValueFromLetter", sbLetterToVal.ToString(), true);
                    }

                    sbValToLetter.AppendLine("function getLetterFromVal(val) ");
                    sbValToLetter.AppendLine("{");
                    sbValToLetter.AppendLine("\tvar letter = '';");
                    sbValToLetter.AppendLine("\tswitch (val) {");
                    sbValToLetter.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + quesTypeID));
                    sbValToLetter.AppendLine();
                    sbValToLetter.AppendFormat("\t\tcase 2: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + quesTypeID));
                    sbValToLetter.AppendLine();
                    // An unknown number gives an empty letter, just as an unknown letter gives -1
                    // in getValueFromLetter.
                    sbValToLetter.AppendLine("\t\tdefault: letter = ''; break;");
                    sbValToLetter.AppendLine("\t}");
                    sbValToLetter.AppendLine("\treturn letter;");
                    sbValToLetter.AppendLine("}");

                    if (!(this.Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal")))
                    {
                        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getLetterFromVal", sbValToLetter.ToString(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an empty table of spans whose ids end in the section position. For position 4
        /// these are spnQuestionNum4, lnkAnswer1_4 to lnkAnswer3_4 and ImageResp_4. No span content
        /// is set here.
        /// </summary>
        private void loadScript()
        {
            StringBuilder sb = new StringBuilder(1024);

            sb.AppendLine("<table class=" + '"' + "regular-label" + '"' + ">");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + SectionPosition.ToString() + '"' + "> </span></td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer1_" + SectionPosition.ToString() + '"' + "></span></td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer2_" + SectionPosition.ToString() + '"' + "></span></td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("<tr>");
            sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer3_" + SectionPosition.ToString() + '"' + "></span></td>");
            sb.AppendLine("</tr>");

            sb.AppendLine("<tr>");
            sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "ImageResp_" + SectionPosition.ToString() + '"' + "></span></td>");
            sb.AppendLine("</tr>");

            sb.AppendLine("<tr>");
            // A fourth answer span is added for positions 1, 4, 7 and 9.
            if (SectionPosition == 1 || SectionPosition == 4 || SectionPosition == 7 || SectionPosition == 9)
            {
                sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer4_" + SectionPosition.ToString() + '"' + "></span></td>");
                sb.AppendLine("</tr>");
            }

            // A fifth answer span is added only for positions 4 and 9, matching a MaxAnswer of 5.
            if (SectionPosition == 4 || SectionPosition == 9)
            {
                sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer5_" + SectionPosition.ToString() + '"' + "></span></td>");
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table>");

            ltlQuestionArea.Text = sb.ToString();
        }

        public string[][] GetSquareValues()
        {
            // This view offers no square values, and any call throws NotSupportedException.
            throw new NotSupportedException();
        }
    }
}

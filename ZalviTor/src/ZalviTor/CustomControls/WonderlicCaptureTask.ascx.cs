/*
 * A web user control that acts as the view for one Wonderlic capture section and passes binding,
 * saving and counting to a WONCaptureTaskPresenter, which SetPresenter must supply first.
 * QuestionsAnswersWonderlic binds a DataTable to the repeater and then emits client functions that
 * convert between localized true/false letters and the codes 1 and 2. During item binding, each
 * row's inputs get static ids and names built from SectionPosition and the row's posicionamiento,
 * plus key filters chosen by question type and position. GetValueAnswer reads the posted values
 * back under those same names, so the naming in both places must stay in step. For sections 3 and
 * 4 it also turns a posted letter into a numeric code using the same localized letters the client
 * script uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using MultiLanguage.Utils;
using System.Data;
using System.Data.Common;
using DORBETRA.Olympus.Application.Utils;
using View.ProcessTracking.Interfaces.Candidates;


namespace ZalviTor.CustomControls
{
    public partial class WonderlicCaptureTask : UserControl, IWonderlicCaptureTaskView
    {
        #region *** Variables & Properties ***
        /// <summary>
        /// Cached localized true/false letters; they stay null until loadBinaryLetters fills them
        /// on the first server-side letter conversion, and they live for one instance, so for one
        /// request.
        /// </summary>
        private string _trueAnswer = null;
        private string _falseAnswer = null;
        private int _numberOfQuestions = 0;
        private int _questionOrder = 0;
        private bool disableContent;
        private WONCaptureTaskPresenter _controlObjPresenter;

        public int QuestionOrder
        {
            get { return _questionOrder; }
            set { _questionOrder = value; }
        }

        public bool ShouldDisable
        {
            get { return disableContent; }
            set { disableContent = value; }
        }
        #endregion 

        #region *** Events ***
        protected void Page_Load(object sender, EventArgs e)
        {
            // The question-area markup is built only on the first request, using whatever
            // SectionPosition holds at Page_Load time.
            if (IsPostBack == false)
            {
                loadScript();
            }
        }

        public void LoadControl()
        {
            _controlObjPresenter.BindWonderlicCapture();
        }

        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            if (UnlockSection != null)
            {
                this.UnlockSection();
                // Runs only when a handler is subscribed; it reloads the capture page with the
                // PersonProcessID and EXAMID from the current request.
                Response.Redirect("WonderlicCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }

        #endregion

        #region IWonderlicCaptureView Members
        public void SetPresenter(WONCaptureTaskPresenter objPresenter)
        {
            // The presenter is stored before InitializeView, so it can already reach this view
            // while initializing.
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }

        #region ** Events **

        public event UnlockSectionHandler UnlockSection;

        #endregion

        public bool ShowUnlockSectionButton
        {
            set { btnUnlock.Visible = value; }
        }

        

        public void QuestionsAnswersWonderlic(object data)
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            // The data must be a DataTable, or this cast throws InvalidCastException. The scripts
            // are registered only after binding has finished.
            RegisterLetterToValScripts((DataTable)data);
        }
        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers();
        }

        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswersTask();
        }
        
        public string SectionTitle
        {
            set { string data = value; }
        }

        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value; }
        }

        public string SectionLongInstructions
        {
            set { string data = value; }
        }

        public int SectionPosition
        {
            get { return UIUtils.ParseInt(hdnSectionPos.Value, 0); }
            set { hdnSectionPos.Value = value.ToString(); }
        }

        public int SectionID
        {
            get { return UIUtils.ParseInt(hdnSectionID.Value, 0); }
            set { hdnSectionID.Value = value.ToString(); }
        }

        public int MaxAnswer
        {
            get
            {
                // Maps section position to an answer count: 1→4, 2→3, 4→5, 7→4, 9→5, and every
                // other position →2. The initial 1 is always overwritten.
                int answer = 1;
                switch (SectionPosition)
                {
                    #region ParteI
                    case 1:
                        answer = 4;
                        break;
                    case 2:
                        answer = 3;
                        break;
                    case 4:
                        answer = 5;
                        break;
                    #endregion
                    #region ParteII
                    case 7:
                        answer = 4;
                        break;
                    case 9:
                        answer = 5;
                        break;
                    #endregion
                    default:
                        answer = 2;
                        break;
                }
                return answer;
            }
        }

        public int NumberOfQuestions
        {
            get { return _numberOfQuestions; }
            set { _numberOfQuestions = value; }
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        public long ExamID
        {
            // The cast throws InvalidCastException if the hosting page does not implement
            // IWonderlicCaptureView.
            get { return ((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IWonderlicCaptureView)Page).ExamID; }
        }

        public int LanguageID
        {
            get { return ((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IWonderlicCaptureView)Page).LanguageID; }
        }



        #endregion

        #region *** Support Methods ***
        public string[] GetValueAnswer(string questionPos)
        {
            // Reads hdnanswer{SectionPosition}_{pos} and answer{SectionPosition}_{pos}, the names
            // assigned in dliAnswers_ItemDataBound. An empty hidden value blanks both entries, so
            // the result never holds null.
            string[] answers = new string[2];
            String requestValue = "hdnanswer" + SectionPosition.ToString() + "_";
            String nameTextBox = "answer" + SectionPosition.ToString() + "_";
            answers[0] = Request[requestValue + questionPos];
            answers[1] = Request[nameTextBox + questionPos];

            if (String.IsNullOrEmpty(answers[0]))
            {
                answers[0] = "";
                answers[1] = "";
            }
            else
            {
                // In sections 3 and 4 the text answer is replaced by a code taken from the hidden
                // value. For example, in section 3 with questionPos "7", if hdnanswer3_7 holds the
                // localized true letter, answers[1] becomes "1"; the false letter gives "2" and
                // anything else gives "-1".
                if (SectionPosition == 3 ||
                    SectionPosition == 4)
                {
                    answers[1] = getValueFromLetter(answers[0]).ToString();
                }
            }
            return answers;
        }

        public string[] GetValueAnswerB(string questionPos)
        {
            // Reads the B fields; both text keys are identical, so answers[1] equals answers[2].
            // An empty hidden value blanks all three.
            string[] answers = new string[3];
            String requestValue = "hdnanswerB" + SectionPosition.ToString() + "_";
            String nameTextBox = "answerB" + SectionPosition.ToString() + "_";
            String hiddenFieldName = "answerB" + SectionPosition.ToString() + "_";

            answers[0] = Request[requestValue + questionPos];
            answers[1] = Request[nameTextBox + questionPos];
            answers[2] = Request[hiddenFieldName + questionPos];

            if (String.IsNullOrEmpty(answers[0]))
            {
                answers[0] = "";
                answers[1] = "";
                answers[2] = "";
            }
            return answers;
        }

        /// <summary>
        /// Maps the digit strings "1" to "5" to the same integers; anything else, such as "A" or
        /// null, returns -1.
        /// </summary>
        public int GetRespValueAnswer(string letter)
        {
            int numberRight;
            switch (letter)
            {
                case "1":
                    numberRight = 1;
                    break;
                case "2":
                    numberRight = 2;
                    break;
                case "3":
                    numberRight = 3;
                    break;
                case "4":
                    numberRight = 4;
                    break;
                case "5":
                    numberRight = 5;
                    break;
                default:
                    numberRight = -1;

                    break;
            }
            return numberRight;
        }

        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            // An empty table registers nothing, and so does a table without any question of type
            // "3". A DBNull type value becomes an empty string and is skipped.
            if (questiosData.Rows.Count > 0)
            {
                foreach (DataRow row in questiosData.Rows)
                {
                    string questionTypeID = row["id_tipo_pregunta"].ToString();
                    if (questionTypeID == "3")
                    {
                        StringBuilder valScript = new StringBuilder(1024);
                        StringBuilder letterScript = new StringBuilder(1024);


                        // The client getValueFromLetter mirrors the server method of the same
                        // name: the true letter gives 1, the false letter gives 2, and anything
                        // else gives -1.
                        valScript.AppendLine("function getValueFromLetter(val) ");
                        valScript.AppendLine("{");
                        valScript.AppendLine("\tvar numVal = 0;");
                        valScript.AppendLine("\tswitch (val) {");
                        valScript.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionTypeID));
                        valScript.AppendLine();
                        valScript.AppendFormat("\t\tcase '{0}': numVal = 2; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionTypeID));
                        valScript.AppendLine();
                        valScript.AppendLine("\t\tdefault: numVal = -1; break;");
                        valScript.AppendLine("\t}");
                        valScript.AppendLine("\treturn numVal;");
                        valScript.AppendLine("}");

                        if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter"))
                        {
                            this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getValueFromLetter", valScript.ToString(), true);
                        }

                        //Registering get letter from value
                        letterScript.AppendLine("function getLetterFromVal(val) ");
                        // The reverse client function turns a stored code back into its letter: 1
                        // gives the true letter, 2 gives the false letter, and anything else gives
                        // an empty string.
                        letterScript.AppendLine("{");
                        letterScript.AppendLine("\tvar letter = '';");
                        letterScript.AppendLine("\tswitch (val) {");
                        letterScript.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionTypeID));
                        letterScript.AppendLine();
                        letterScript.AppendFormat("\t\tcase 2: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionTypeID));
                        letterScript.AppendLine();
                        letterScript.AppendLine("\t\tdefault: letter = ''; break;");
                        letterScript.AppendLine("\t}");
                        letterScript.AppendLine("\treturn letter;");
                        letterScript.AppendLine("}");

                        if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal"))
                        {
                            this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getLetterFromVal", letterScript.ToString(), true);
                        }
                        // Only the first type-3 row is needed, because both scripts depend only on
                        // the type-3 letters, and any later row would produce identical text.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Compares the letter with the cached type-3 letters using exact, case-sensitive string
        /// equality and returns 1, 2 or -1, matching the client function's codes.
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

        private void loadBinaryLetters()
        {
            // The resource keys are fixed to type 3, the same type used when the client scripts
            // are generated, so server and client accept the same letters.
            if (_trueAnswer == null)
            {
                _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.3");
            }
            if (_falseAnswer == null)
            {
                _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.3");
            }
        }

        private void loadScript()
        {
            // Builds a table with a question-number span and five answer spans, lnkAnswer1_ to
            // lnkAnswer5_, each ending with SectionPosition. For example, position 2 gives
            // spnQuestionNum2 and lnkAnswer1_2.
            StringBuilder sb = new StringBuilder();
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
            sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer4_" + SectionPosition.ToString() + '"' + "></span></td>");
            sb.AppendLine("</tr>");

                sb.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer5_" + SectionPosition.ToString() + '"' + "></span></td>");
                sb.AppendLine("</tr>");

            sb.AppendLine("</table>");
            ltlQuestionArea.Text = sb.ToString();
            
        }
        #endregion

               protected void dliAnswers_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Handles each repeater row. posicionamiento and id_tipo_pregunta must parse as
            // integers, or int.Parse throws. Each item must contain the answer, answerB, hdnanswer
            // and hdnanswerB controls. For example, section 2 with position 16 yields answer2_16,
            // answerB2_16, hdnanswer2_16 and hdnanswerB2_16. The later validation blocks run in
            // order, and AttributeCollection.Add replaces an existing key, so a later block's
            // handler or maxlength overrides an earlier one.
            int[] questionBolds = { 19,23,49 };
            int[] questionNumerics = { 16, 39 };
            int sectionPosition = SectionPosition;

            int qPosition = int.Parse(DataBinder.Eval(e.Item.DataItem, "posicionamiento").ToString());
            int qTypeID = int.Parse(DataBinder.Eval(e.Item.DataItem, "id_tipo_pregunta").ToString());

            System.Web.UI.HtmlControls.HtmlInputControl txtAnswer = (System.Web.UI.HtmlControls.HtmlInputControl)e.Item.FindControl("answer");
            // Static client id mode makes the rendered id exactly the assigned ID, without
            // naming-container prefixes, which the posted-name lookups in GetValueAnswer depend
            // on.
            txtAnswer.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            txtAnswer.ID = "answer" + SectionPosition.ToString() + "_" + qPosition.ToString();
            txtAnswer.Attributes.Add("name", "answer" + SectionPosition.ToString() + "_" + DataBinder.Eval(e.Item.DataItem, "posicionamiento").ToString());

            System.Web.UI.HtmlControls.HtmlInputControl txtAnswerB = (System.Web.UI.HtmlControls.HtmlInputControl)e.Item.FindControl("answerB");
            txtAnswerB.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            txtAnswerB.ID = "answerB" + SectionPosition.ToString() + "_" + qPosition.ToString();
            txtAnswerB.Attributes.Add("name", "answerB" + SectionPosition.ToString() + "_" + qPosition.ToString());

            System.Web.UI.HtmlControls.HtmlInputHidden hdnAnswer = (System.Web.UI.HtmlControls.HtmlInputHidden)e.Item.FindControl("hdnanswer");
            hdnAnswer.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            hdnAnswer.ID = "hdnanswer" + SectionPosition.ToString() + "_" + qPosition.ToString();
            hdnAnswer.Attributes.Add("name", "hdnanswer" + SectionPosition.ToString() + "_" + qPosition.ToString());

            System.Web.UI.HtmlControls.HtmlInputHidden hdnAnswerB = (System.Web.UI.HtmlControls.HtmlInputHidden)e.Item.FindControl("hdnanswerB");
            hdnAnswerB.ClientIDMode = System.Web.UI.ClientIDMode.Static;
            hdnAnswerB.ID = "hdnanswerB" + SectionPosition.ToString() + "_" + qPosition.ToString();
            hdnAnswerB.Attributes.Add("name", "hdnanswerB" + SectionPosition.ToString() + "_" + qPosition.ToString());
          
            #region ***Validaciones en controles***
            #region **Caja de Texto de letras**
            // Question types 3 and 10 get a single-character letter filter, and the second box is
            // hidden.
            int[] qT = { 3, 10 };
            if (qT.Contains(qTypeID))
            {
                if (txtAnswer != null) { txtAnswer.Attributes.Add("onkeydown", "return checkKey(event, this);"); txtAnswer.Attributes.Add("maxlength", "1"); }
                if (txtAnswerB != null) txtAnswerB.Visible = false;
            }
            #endregion
            #region **Caja de Texto de Numero**
            // Types 4, 5 and 13 get a numeric filter of up to 10 characters, except positions 16
            // and 19, which are left for the position-based blocks below. Position 27 attaches the
            // filter to onkeypress instead of onkeydown.
            int[] qTNUM = { 4, 5, 13 };
            if (qTNUM.Contains(qTypeID))
            {
                //Las preguntas 16 no se debe borrar la caja de texto
                if (qPosition != 16 && qPosition != 19)
                {
                    if (qPosition == 27)
                    {
                        if (txtAnswer != null) { txtAnswer.Attributes.Add("onkeypress", "return checkNumKey(event, this);"); txtAnswer.Attributes.Add("maxlength", "10"); }
                        if (txtAnswerB != null) txtAnswerB.Visible = false;
                    }
                    else
                    {
                        if (txtAnswer != null) { txtAnswer.Attributes.Add("onkeydown", "return checkNumKey(event, this);"); txtAnswer.Attributes.Add("maxlength", "10"); }
                        if (txtAnswerB != null) txtAnswerB.Visible = false;
                    }
                }
            }
            #endregion
            #region **Caja de Texto Numero 12345**
            // Type 11 gets the 1-5 key filter with no length limit set here, and the second box is
            // hidden.
            if (qTypeID == 11)
            {
                if (txtAnswer != null)
                {
                    txtAnswer.Attributes.Add("onkeydown", "return checkKey12345(event, this);");
                }
                if (txtAnswerB != null) txtAnswerB.Visible = false;
            }
            #endregion
            #region **Caja de Texto de letras y comas**
            // Applied by position, whatever the type. Position 16 gets a one-letter filter.
            // Position 39 gets a keypress filter with a limit of 5 and has any onkeydown from an
            // earlier block removed, so only one filter runs.
            if (questionNumerics.Contains(qPosition))
            {
                if (qPosition == 16)
                {
                    if (txtAnswer != null) { txtAnswer.Attributes.Add("onkeydown", "return checkKeyLetters(event, this);"); txtAnswer.Attributes.Add("maxlength", "1"); }
                    if (txtAnswerB != null) txtAnswerB.Visible = false;
                }
                else
                {
                    if (txtAnswer != null) { txtAnswer.Attributes.Add("onkeypress", "return checkKeyNumberComa(event, this);"); txtAnswer.Attributes.Remove("onkeydown"); txtAnswer.Attributes.Add("maxlength", "5"); }
                    if (txtAnswerB != null) txtAnswerB.Visible = false;
                }
            }
            #endregion
            #region **Caja de Texto de letras y comas en preguntas Bold**
            //preguntas de tipo bold
            if (questionBolds.Contains(qPosition))
            {
                // Positions 19, 23 and 49 show the second box even if an earlier block hid it; for
                // example, a type-4 question at position 49 is hidden by the numeric block and
                // shown again here. Position 23 limits both boxes to one 1-5 digit; the other two
                // positions allow up to 10 digits in each box.
                if (qPosition == 23)
                {
                    if (txtAnswer != null) { txtAnswer.Attributes.Add("onkeydown", "return checkKey12345(event, this);"); txtAnswer.Attributes.Add("maxlength", "1"); }
                    if (txtAnswerB != null) { txtAnswerB.Visible = true; txtAnswerB.Attributes.Add("onkeydown", "return checkKey12345(event, this);"); txtAnswerB.Attributes.Add("maxlength", "1"); }
                }
                else
                {
                    if (txtAnswer != null) { txtAnswer.Attributes.Add("onkeydown", "return checkNumKey(event, this);"); txtAnswer.Attributes.Add("maxlength", "10"); }
                    if (txtAnswerB != null) { txtAnswerB.Visible = true; txtAnswerB.Attributes.Add("onkeydown", "return checkNumKey(event, this);"); txtAnswerB.Attributes.Add("maxlength", "10"); }
                }
            }
            #endregion

            #endregion

            #region ***Bloquear Pregunta***
            if (ShouldDisable)
            {
                foreach (Control control in e.Item.Controls)
                {
                    string controlID = control.ClientID;
                }
            }
            #endregion
        }

      
       

        public string KeyCode
        {
            // The cast throws InvalidCastException if the hosting page does not implement
            // IWonderlicCaptureView.
            get { return ((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IWonderlicCaptureView)Page).KeyCode; }
        }

      
    }
}

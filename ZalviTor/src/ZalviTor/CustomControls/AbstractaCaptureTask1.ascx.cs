/*
 * Renders one section of an answer-capture form and maps between answer letters and numeric
 * values. The host page hands in a presenter through SetPresenter, and after that LoadControl,
 * SaveAnswers and CountAnswers all go through it. The presenter calls back into the
 * IAbstractaCaptureTasksView members: it binds the question rows, reads posted answers through
 * GetValueAnswer, and converts letters to numbers through GetRespValueAnswer. For binary question
 * types the server-side letter mapping is mirrored by generated JavaScript functions that are
 * registered once per page. SectionPosition is kept in a hidden field, and it selects the field
 * names, element ids, the answer count and the letter set.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using System.Text;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Application.Utils;

namespace ZalviTor.CustomControls
{
    public partial class AbstractaCaptureTask1 : System.Web.UI.UserControl, IAbstractaCaptureTasksView
    {
        private int _numberOfQuestions;
        private AbstractaCaptureTasksPresenter _controlObjPresenter;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadScript();
            }
        }

        /// <summary>
        /// This must be called before LoadControl, SaveAnswers or CountAnswers, because each of
        /// those uses _controlObjPresenter without a null check.
        /// </summary>
        public void SetPresenter(AbstractaCaptureTasksPresenter objPresenter)
        {
            _controlObjPresenter = objPresenter;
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

        protected void btnUnlock_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            if (UnlockSection != null)
            {
                UnlockSection();
                // The redirect reloads the capture page with the same PersonProcessID and EXAMID
                // query values, so the section is rebuilt in its unlocked state; it happens only
                // when a handler is attached.
                Response.Redirect("AbstractaCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }

        #region IAbstractaCaptureTasksView Members

        public event UnlockSectionHandler UnlockSection;
        public bool ShowUnlockSectionButton { set { btnUnlock.Visible = value; } }

        /// <summary>
        /// The data must be a DataTable because of the cast below; the list is bound first, and
        /// then the letter scripts are registered from the same rows.
        /// </summary>
        public void QuestionsAnswersAbstracta(object data)
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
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
            set
            {
            }
        }

        public string SectionShortInstructions
        {
            set
            {
                lblShortInstruct.Text = value;
            }
        }


        public string SectionLongInstructions
        {
            set
            {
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
                // Keeping the position in a hidden field makes it survive postbacks, and
                // GetValueAnswer, MaxAnswer, LoadBinaryLetters and loadScript all rely on it.
                hdnSectionPos.Value = value.ToString();
            }
        }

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
        /// The number of answer options depends on the section position. For example, position 4
        /// gives 5, position 7 gives 4, and position 3 falls to the default of 2; the starting
        /// value of 1 is always overwritten.
        /// </summary>
        public int MaxAnswer
        {
            get
            {
                int answerNum = 1;
                switch (SectionPosition)
                {
                    case 1: answerNum = 4; break;
                    case 2: answerNum = 3; break;
                    case 4: answerNum = 5; break;
                    case 7: answerNum = 4; break;
                    case 9: answerNum = 5; break;
                    default: answerNum = 2; break;
                }
                return answerNum;
            }
        }

        public int NumberOfQuestions
        {
            set
            {
                _numberOfQuestions = value;
            }
            get
            {
                return _numberOfQuestions;
            }
        }

        public bool PageIsPostBack
        {
            get
            {
                return IsPostBack;
            }
        }

        public long ExamID
        {
            get
            {
                // This casts the hosting page, so the control works only on a page that implements
                // IAbstractaCaptureView; any other page throws InvalidCastException.
                return ((IAbstractaCaptureView)Page).ExamID;
            }
        }

        public int LanguageID
        {
            get
            {
                return ((IAbstractaCaptureView)Page).LanguageID;
            }
        }

        /// <summary>
        /// Reads two posted form fields per question, named from the section position and the
        /// question position. For example, SectionPosition 2 with questionPos "5" reads
        /// "hdnanswer2_5" into slot 0 and "answer2_5" into slot 1. If the hidden value is missing
        /// or empty, both slots become "", even when the visible field was posted.
        /// </summary>
        public string[] GetValueAnswer(string questionPos)
        {
            string[] answerValue = new string[2];
            string controlAnswerId = "hdnanswer" + SectionPosition.ToString() + "_";
            string answerName = "answer" + SectionPosition.ToString() + "_";
            answerValue[0] = Request[controlAnswerId + questionPos];
            answerValue[1] = Request[answerName + questionPos];
            if (string.IsNullOrEmpty(answerValue[0]))
            {
                answerValue[0] = "";
                answerValue[1] = "";
            }
            return answerValue;
        }

        public string[] GetValueAnswerB(string questionPos)
        {
            return new string[2];
        }

        /// <summary>
        /// Returns 1 for the true letter, 0 for the false letter and -1 for anything else, using
        /// the letters chosen for this section position.
        /// </summary>
        public int GetRespValueAnswer(string letter)
        {
            return GetValueFromLetter(letter);

        }

        public string[][] GetSquareValues()
        {
            throw new NotSupportedException();
        }

        public string[] GetValueAnswer(string questionPos, string answerPos, int nanswers)
        {
            throw new NotSupportedException();
        }

        #endregion

        public string Cuadernillo
        {
            set
            {
                LblC.Text = "Cuadernillo " + value;
            }
            get
            {
                return LblC.Text;
            }
        }

        /// <summary>
        /// These caches are null until LoadBinaryLetters fills them, which happens once per control
        /// instance; "" means the section has no binary letters.
        /// </summary>
        string _trueAnswer = null;
        string _falseAnswer = null;
        /// <summary>
        /// Emits two client functions named with the question type: getValueFromLetter maps the
        /// localized true and false letters to 1 and 0, with -1 otherwise, and getLetterFromVal
        /// maps them back, with '' otherwise. The localized letters are inserted into quoted
        /// JavaScript string literals.
        /// </summary>
        public void GenerateScriptForQuestionType(string questionType)
        {
            StringBuilder strb = new StringBuilder(1024);
            strb.AppendLine("function getValueFromLetter" + questionType + "(val) ");
            strb.AppendLine("{");
            strb.AppendLine("\tvar numVal = 0;");
            strb.AppendLine("\tswitch (val) {");
            strb.AppendFormat("\t\tcase '{0}': numVal = 1; break;",MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));strb.AppendLine();
            strb.AppendFormat("\t\tcase '{0}': numVal = 0; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));strb.AppendLine();
            strb.AppendLine("\t\tdefault: numVal = -1; break;");
            strb.AppendLine("\t}");
            strb.AppendLine("\treturn numVal;");
            strb.AppendLine("}");
            // The registration key includes the question type, so several sections of the same
            // type share one script block instead of registering it twice on the page.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter" + questionType))
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getValueFromLetter" + questionType, strb.ToString(), true);
            }

            // The builder is reused for the second function, so it must be emptied first or the
            // first function would be emitted again.
            strb.Clear();

            strb.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            strb.AppendLine("{");
            strb.AppendLine("\tvar letter = '';");
            strb.AppendLine("\tswitch (val) {");
            strb.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType)); strb.AppendLine();
            strb.AppendFormat("\t\tcase 0: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType)); strb.AppendLine();
            strb.AppendLine("\t\tdefault: letter = ''; break;");
            strb.AppendLine("\t}");
            strb.AppendLine("\treturn letter;");
            strb.AppendLine("}");

            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal" + questionType))
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getLetterFromVal" + questionType, strb.ToString(), true);
            }
        }

        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            if (questiosData.Rows.Count > 0)
            {
                // Only the first row's id_tipo_pregunta is read, so the whole table is treated as
                // that type; an empty table registers nothing.
                string questionType = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                if (questionType == "9" || questionType == "10" || questionType == "3")
                {
                    GenerateScriptForQuestionType(questionType);
                }
            }
        }

        /// <summary>
        /// Uses ordinal, case-sensitive equality. Because of the IsNullOrEmpty checks, a null or
        /// empty letter gives -1 even when the section's letters are "".
        /// </summary>
        private int GetValueFromLetter(string letter)
        {
            LoadBinaryLetters();

            int numericValue = 0;

            if (!String.IsNullOrEmpty(letter) && letter == _trueAnswer)
            {
                numericValue = 1;
            }
            else if (!String.IsNullOrEmpty(letter) && letter == _falseAnswer)
            {
                numericValue = 0;
            }
            else
            {
                numericValue = -1;
            }

            return numericValue;
        }

        /// <summary>
        /// Maps the section position to a question type's letter resources: position 3 uses type 9,
        /// position 2 uses type 10, and position 8 uses type 3. For example, SectionPosition 2
        /// loads "Label.BinaryQuestLetr.True.10" and "Label.BinaryQuestLetr.False.10". Any other
        /// position gets "" for both, so every letter then maps to -1.
        /// </summary>
        private void LoadBinaryLetters()
        {
            if (_trueAnswer == null)
            {
                switch (SectionPosition)
                {
                    case 3:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True.9"); 
                        break;
                    case 2:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True.10"); 
                        break;
                    case 8:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True.3"); 
                        break;
                    default:
                        _trueAnswer = ""; break;
                }
            }
            if (_falseAnswer == null)
            {
                switch (SectionPosition)
                {
                    case 3:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.9"); break;
                    case 2:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.10"); break;
                    case 8:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.3"); break;
                    default:
                        _falseAnswer = ""; break;
                }
            }
        }

        /// <summary>
        /// Builds the HTML skeleton of the question area, with span ids suffixed by SectionPosition
        /// (spnQuestionNum, lnkAnswer1_ to lnkAnswer5_, ImageResp_), which client code can target.
        /// Page_Load runs it only on the first, non-postback request.
        /// </summary>
        private void loadScript()
        {
            StringBuilder bld = new StringBuilder(1024);
            bld.AppendLine("<table class=" + '"' + "regular-label" + '"' + ">");
            bld.AppendLine("<tr>");
            bld.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + SectionPosition.ToString() + '"' + "> </span></td>");
            bld.AppendLine("</tr>");


            bld.AppendLine("<tr>");
            bld.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + " ><span id=" + '"' + "lnkAnswer1_" + SectionPosition.ToString() + '"' + " ></span></td>");
            bld.AppendLine("</tr>");

            bld.AppendLine("<tr>");
            bld.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer2_" + SectionPosition.ToString() + '"' + "></span></td>");
            bld.AppendLine("</tr>");

            bld.AppendLine("<tr>");
            bld.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer3_" + SectionPosition.ToString() + '"' + "></span></td>");
            bld.AppendLine("</tr>");

            bld.AppendLine("<tr>");
            bld.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer4_" + SectionPosition.ToString() + '"' + "></span></td>");
            bld.AppendLine("</tr>");

            bld.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer5_" + SectionPosition.ToString() + '"' + "></span></td>");
            bld.AppendLine("</tr>");

            bld.AppendLine("<tr>");
            bld.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "ImageResp_" + SectionPosition.ToString() + '"' + "></span></td>");
            bld.AppendLine("</tr>");
            bld.AppendLine("</table>");

            ltlQuestionArea.Text = bld.ToString();
        }
    }
}

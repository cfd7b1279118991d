/*
 * Renders one section of an Abstracta capture exam and acts as the view for
 * AbstractaCaptureTasksPresenter. The host sets the presenter, which initializes the view.
 * LoadControl then makes the presenter bind question data through QuestionsAnswersAbstracta, and
 * saving or counting answers is handed back to the presenter. Section position and ID travel in
 * hidden fields. The position drives the posted field names read by GetValueAnswer, the maximum
 * answer count and which localized true/false letters apply. For binary question types it
 * registers client functions converting letters to 1/0 and back, mirrored on the server by
 * getValueFromLetter. The unlock button raises UnlockSection and reloads AbstractaCapture.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using ZalviTor.Common;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Text;
using DORBETRA.Olympus.Application.Utils;

namespace ZalviTor.CustomControls
{
    public partial class AbstractaCaptureTask2 : System.Web.UI.UserControl, IAbstractaCaptureTasksView
    {
        private int _numberOfQuestions;

        private AbstractaCaptureTasksPresenter _controlObjPresenter;
        /// <summary>
        /// Invocation list behind the UnlockSection event, combined and removed by its custom
        /// accessors and invoked by btnUnlock_Click.
        /// </summary>
        private UnlockSectionHandler ok;
        /// <summary>
        /// Localized letters cached by loadBinaryLetters; null means not loaded yet, while "" means
        /// the section position has no binary letters.
        /// </summary>
        string _trueAnswer = null;
        string _falseAnswer = null;
        protected void Page_Load(object sender, EventArgs e)
        {
            // The question area markup is built only on the first request, using SectionPosition
            // as it stands here, so the position must be set before this control's Load for the
            // span ids to carry it.
            if (!IsPostBack)
            {
                loadScript();
            }
        }
        public void SetPresenter(AbstractaCaptureTasksPresenter objPresenter)
        {
            // Must run before LoadControl, SaveAnswers or CountAnswers, which all use the stored
            // presenter; InitializeView runs as soon as the presenter is attached.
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
        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            // Without subscribers the click does nothing; otherwise the handlers run and the page
            // reloads with the same PersonProcessID and EXAMID query values.
            if (ok != null)
            {
                ok();
                Response.Redirect("AbstractaCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }
        public event UnlockSectionHandler UnlockSection
        {
            add { ok = (UnlockSectionHandler)Delegate.Combine(ok, value); }
            remove { ok = (UnlockSectionHandler)Delegate.Remove(ok, value); }
        }
        public bool ShowUnlockSectionButton
        {
            set
            {
                btnUnlock.Visible = value;
            }
        }
        public void QuestionsAnswersAbstracta(Object data)
        {
            // data must be a DataTable: it is bound as is to the answer list and then cast for
            // script registration, which throws on any other type.
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            RegisterLetterToValScripts((System.Data.DataTable)data);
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
            set {  }
        }

        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value; }
        }

        public string SectionLongInstructions
        {
            set { }
        }

        public int SectionPosition
        {
            // Kept in a hidden field so it survives postbacks, and read back through
            // UIUtils.ParseInt with 0 as the fallback argument.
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
                // Maps section position to the maximum number of answers: 1 gives 4, 2 gives 3, 4
                // gives 5, 7 gives 4, 9 gives 5, and any other position, including 0, gives 2; the
                // initial 1 is always replaced.
                int max = 1;
                switch (this.SectionPosition)
                {
                    case 1:
                        max = 4;
                        break;
                    case 2:
                        max = 3;
                        break;
                    case 4:
                        max = 5;
                        break;
                    case 7:
                        max = 4;
                        break;
                    case 9:
                        max = 5;
                        break;
                    default:
                        max = 2;
                        break;
                }
                return max;
            }
        }

        public int NumberOfQuestions {
            get { return _numberOfQuestions; }
            set { _numberOfQuestions = value; }
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }


        public long ExamID
        {
            // Requires the hosting page to implement IAbstractaCaptureView; otherwise the cast
            // throws InvalidCastException.
            get { return ((IAbstractaCaptureView)Page).ExamID; }
        }

        public int LanguageID
        {
            // The page must also implement IBaseView to supply the language ID.
            get { return ((IBaseView)(IAbstractaCaptureView)Page).LanguageID; }
        }
        public string[] GetValueAnswer(string questionPos)
        {
            //AbstractaCapture Simple Section
            string[] retVal= new string[2];
           // Posted field names combine section and question position: with SectionPosition 3 and
           // questionPos "7" the reads are "hdnanswer3_7" and "answer3_7".
           string hdnAnswerField = "hdnanswer" + this.SectionPosition.ToString() + "_";
           string ansField = "answer" + this.SectionPosition.ToString() + "_";
           retVal[0] = Request[hdnAnswerField + questionPos];
           retVal[1] = Request[ansField + questionPos];
            // An empty or missing hidden answer blanks both entries, so a visible answer without
            // its hidden counterpart comes back as "".
            if (string.IsNullOrEmpty(retVal[0]))
            {
                retVal[0] = "";
                retVal[1] = "";
            }
            return retVal; 
        }

        public string[] GetValueAnswerB(string questionPos)
        {
            // Returns a two-element array of nulls; this section has no second answer set.
            return new string[2];
        }


        public int GetRespValueAnswer(string letter)
        {
           // Applies the server-side letter rules for the current section position, the
           // counterpart of the client getValueFromLetter functions.
           return getValueFromLetter(letter);
        }

        public string[][] GetSquareValues()
        {
            // Square values and per-answer reads are not supported by this view and throw.
            throw new NotSupportedException();
        }

        public string[] GetValueAnswer(string questionPos, string answerPos, int nanswers)
        {
            throw new NotSupportedException();
        }


        public string Cuadernillo
        {
            get { return LblC.Text; }
            // The setter adds the "Cuadernillo " prefix and the getter returns the label text with
            // it, so setting "2" reads back as "Cuadernillo 2".
            set { LblC.Text = "Cuadernillo " + value; }
        }
        /// <summary>
        /// Genera el script necesario para realizar la conversion de letra a numero (0 1)
        /// la funcion acepta un parametro (letra a convertir) y retorna el valor numerico
        /// corespondiente a la letra ingresada como parametro
        /// </summary>
        /// <param name="questionType"></param>
        public void GenerateScriptForQuestionType(string questionType)
        {
            // Builds two client functions named with questionType as a suffix; for type "9" they
            // are getValueFromLetter9 and getLetterFromVal9, using the localized letters
            // Label.BinaryQuestLetr.True.9 and False.9.
            StringBuilder script = new StringBuilder(1024);
            StringBuilder letterFromValScript = new StringBuilder(1024);

            /// Funcion de conversión de letra a numero (1,0)
            script.AppendLine("function getValueFromLetter" + questionType + "(val) ");
            script.AppendLine("{");
            script.AppendLine("\tvar numVal = 0;");
            script.AppendLine("\tswitch (val) {");
            // The true letter maps to 1, the false letter to 0 and any other input to -1; as on
            // the server, the true case matches first if both letters are equal.
            script.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
            script.AppendLine();
            script.AppendFormat("\t\tcase '{0}': numVal = 0; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
            script.AppendLine();
            script.AppendLine("\t\tdefault: numVal = -1; break;");
            script.AppendLine("\t}");
            script.AppendLine("\treturn numVal;");
            script.AppendLine("}");

            // Scripts with the same type and key are emitted once per page, so sections sharing a
            // question type share one copy; the last argument wraps the code in script tags.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter" + questionType))
            {
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getValueFromLetter" + questionType, script.ToString(), true);
            }

            letterFromValScript.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            letterFromValScript.AppendLine("{");
            letterFromValScript.AppendLine("\tvar letter = '';");
            letterFromValScript.AppendLine("\tswitch (val) {");
            // Inverse mapping: 1 gives the true letter, 0 the false letter, anything else an empty
            // string.
            letterFromValScript.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
            letterFromValScript.AppendLine();
            letterFromValScript.AppendFormat("\t\tcase 0: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
            letterFromValScript.AppendLine();
            letterFromValScript.AppendLine("\t\tdefault: letter = ''; break;");
            letterFromValScript.AppendLine("\t}");
            letterFromValScript.AppendLine("\treturn letter;");
            letterFromValScript.AppendLine("}");

            if (!Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal" + questionType))
            {
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getLetterFromVal" + questionType, letterFromValScript.ToString(), true);
            }
        }

        public void RegisterLetterToValScripts(System.Data.DataTable questiosData)
        {
            // Only the first row's id_tipo_pregunta decides the type; an empty table registers
            // nothing, and only types 9, 10 and 3 get scripts.
            if (questiosData.Rows.Count > 0)
            {
                string type = questiosData.Rows[0]["id_tipo_pregunta"].ToString();

                if (type == "9" || type == "10" || type == "3")
                {
                    this.GenerateScriptForQuestionType(type);
                }
            }
        }

        /// <summary>
        /// Retorna el valor numerico de la letra ingresada.
        /// 
        /// </summary>
        /// <param name="letter"></param>
        /// <returns></returns>
        private int getValueFromLetter(string letter)
        {
            // Example: at position 6, the letter equal to the localized
            // Label.BinaryQuestLetr.True.10 gives 1 and the False.10 letter gives 0.
            loadBinaryLetters();
            int retVal = 0;

            // The true letter is tested first, so when both letters are equal the result is 1. An
            // empty letter (both letters are "" outside positions 5, 6 and 8) or any other gives -1.
            if (!String.IsNullOrEmpty(letter) && letter == _trueAnswer)
            {
                retVal = 1;
            }
            else if (!String.IsNullOrEmpty(letter) && letter == _falseAnswer)
            {
                retVal = 0;
            }
            else
            {
                retVal = -1;
            }

            return retVal;
        }

        private void loadBinaryLetters()
        {
            // Each letter is loaded once per control instance; after that, changes to
            // SectionPosition no longer alter it.
            if (_trueAnswer == null)
            {
                // Positions 5, 6 and 8 use the letters of question types 9, 10 and 3, the same
                // types handled by RegisterLetterToValScripts; any other position gets "" for both
                // letters.
                switch (SectionPosition)
                {
                    case 5:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True.9");
                        break;
                    case 6:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True.10");
                        break;
                    case 8:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True.3");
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
                    case 5:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.9");
                        break;
                    case 6:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.10");
                        break;
                    case 8:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.3");
                        break;
                    default:
                        _falseAnswer = "";
                        break;
                }
            }
        }

        private void loadScript()
        {
            StringBuilder domEl = new StringBuilder(1024);
            // Emits a table of empty spans whose ids end in the section position. For position 3
            // these are spnQuestionNum3, lnkAnswer1_3 through lnkAnswer5_3 and ImageResp_3, so
            // several sections on one page get distinct ids.
            domEl.AppendLine("<table " + "class=" + '\"' + "regular-label" + '\"' + ">");
            domEl.AppendLine("<tr>");
            domEl.AppendLine("<td><span id=" + '\"' + "spnQuestionNum" + this.SectionPosition.ToString() + '\"' + "> </span></td>");
            domEl.AppendLine("</tr>");
            domEl.AppendLine("<tr>");
            domEl.AppendLine("<td style=" + '\"' + "padding-left:25px" + '\"' + " ><span id=" + '\"' + "lnkAnswer1_" + this.SectionPosition.ToString() + '\"' + " ></span></td>");
            domEl.AppendLine("</tr>");
            domEl.AppendLine("<tr>");
            domEl.AppendLine("<td style=" + '\"' + "padding-left:25px" + '\"' + "><span id=" + '\"' + "lnkAnswer2_" + this.SectionPosition.ToString() + '\"' + "></span></td>");
            domEl.AppendLine("</tr>");
            domEl.AppendLine("<tr>");
            domEl.AppendLine("<td style=" + '\"' + "padding-left:25px" + '\"' + "><span id=" + '\"' + "lnkAnswer3_" + this.SectionPosition.ToString() + '\"' + "></span></td>");
            domEl.AppendLine("</tr>");
            domEl.AppendLine("<tr>");
            domEl.AppendLine("<td style=" + '\"' + "padding-left:25px" + '\"' + "><span id=" + '\"' + "lnkAnswer4_" + this.SectionPosition.ToString() + '\"' + "></span></td>");
            domEl.AppendLine("</tr>");
            domEl.AppendLine("<td style=" + '\"' + "padding-left:25px" + '\"' + "><span id=" + '\"' + "lnkAnswer5_" + this.SectionPosition.ToString() + '\"' + "></span></td>");
            domEl.AppendLine("</tr>");
            domEl.AppendLine("<tr>");
            domEl.AppendLine("<td style=" + '\"' + "padding-left:25px" + '\"' + "><span id=" + '\"' + "ImageResp_" + this.SectionPosition.ToString() + '\"' + "></span></td>");
            domEl.AppendLine("</tr>");
            domEl.AppendLine("</table>");
            this.ltlQuestionArea.Text = domEl.ToString();
        }

    }
}

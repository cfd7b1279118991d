/*
 * Shows one section of an exam answer-capture screen and reads back the answers posted for it.
 * SetPresenter stores an AbstractaCaptureTasksPresenter and calls its InitializeView; LoadControl,
 * SaveAnswers and CountAnswers all delegate to it, so SetPresenter must come first in each
 * request. Questions and answers are bound to a DataList, and for question type 13 the localized
 * true/false letters are emitted as two JavaScript lookup functions. On first load an HTML table
 * of empty spans, whose IDs carry SectionPosition, is written into a literal. Posted answers are
 * read back from form fields named with the same section position.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Application.Utils;
using System.Text;
using MultiLanguage.Utils;


namespace ZalviTor.CustomControls
{
    public partial class AbstractaCaptureTask : System.Web.UI.UserControl , IAbstractaCaptureTasksView
    {
        #region PrivateFields

        /// <summary>
        /// Held only in memory, so it is 0 on each new request until set again.
        /// </summary>
        private int _numberOfQuestions;
        private AbstractaCaptureTasksPresenter _controlObjPresenter;

        // Word-letter for True/False question types
        private string _trueAnswer = null;
        /// <summary>
        /// Both letters stay null until loadBinaryLetters fills them from the resources, at most
        /// once per control instance.
        /// </summary>
        private string _falseAnswer = null;

        #endregion

        #region EventHandlers

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A literal's text persists in view state, so the table is built only on the first
                // request. It uses SectionPosition as it stands at this moment, read through
                // UIUtils.ParseInt with 0 as the default argument.
                loadScript();
            }
        }

        #endregion

        #region Presenters implementation

        public void SetPresenter(AbstractaCaptureTasksPresenter objPresenter)
        {
            _controlObjPresenter = objPresenter;
            // InitializeView runs at once, so the presenter must be ready to work with this view
            // as soon as it is assigned.
            _controlObjPresenter.InitializeView();
        }

        public void LoadControl()
        {
            // Throws NullReferenceException if SetPresenter has not been called in this request;
            // SaveAnswers and CountAnswers share this requirement.
            _controlObjPresenter.BindAbstractaCapture();
        }

        #endregion

        #region ButtonsEvents

        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            if (UnlockSection != null)
            {
                // Acts only when there is a subscriber. After UnlockSection returns, the page
                // reloads itself with the same PersonProcessID and EXAMID taken from the current
                // request, and Response.Redirect ends the current response at this point.
                UnlockSection();
                Response.Redirect("AbstractaCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }

        #endregion

        #region IAbstractaCaptureTasksView Members

        public void QuestionsAnswersAbstracta(object data)
        {
            // Binding happens before the DataTable cast below, so a source of another type is
            // bound first and then throws InvalidCastException.
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();

            // Register language-dep answers (Only for V or F type of question)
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
            // The title and long instructions are accepted and discarded; only the short
            // instructions are shown, in lblShortInstruct.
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
                // This value also forms the suffix of the span IDs built in loadScript and of the
                // form field names read in GetValueAnswer.
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
            }
            set
            {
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

        public int MaxAnswer
        {
            get
            {
                // The default of 1 is always replaced by the switch. Positions 1 to 7, 9 and 10
                // have fixed limits, and 8, 0 or any other position gets 2. Example:
                // SectionPosition 3 gives 5 answers.
                int maxAnswers = 1;  //Default

                switch (this.SectionPosition)
                {
                    case 1:
                        maxAnswers = 4;
                        break;

                    case 2:
                        maxAnswers = 2;
                        break;

                    case 3:
                        maxAnswers = 5;
                        break;

                    case 4:
                        maxAnswers = 3;
                        break;

                    case 5:
                        maxAnswers = 2;
                        break;

                    case 6:
                        maxAnswers = 4;
                        break;

                    case 7:
                        maxAnswers = 4;
                        break;

                    case 9:
                        maxAnswers = 5;
                        break;

                    case 10:
                        maxAnswers = 3;
                        break;

                    default:
                        maxAnswers = 2;
                        break;
                }
                return maxAnswers;
            }
        }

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
        /// Exposes the control's IsPostBack through the view interface.
        /// </summary>
        public bool PageIsPostBack
        {
            get
            {
                return IsPostBack;
            }
        }

        #endregion
        
        #region Interfaces to get values from parent

        public long ExamID
        {
            // Both values come from the hosting page, which must implement IAbstractaCaptureView
            // or the cast throws.
            get { return ((IAbstractaCaptureView)Page).ExamID; }
        }

        public int LanguageID
        {
            get { return ((IAbstractaCaptureView)Page).LanguageID; }
        }

        public string[] GetValueAnswer(string questionPos)
        {
            string[] values = new string[2];
            // Example: SectionPosition 2 and questionPos "7" read hdnanswer2_7 as the answer ID
            // and answer2_7 as the answer number. Request[] searches the query string, form,
            // cookies and server variables in turn.
            string hdnAnswerID = "hdnanswer" + SectionPosition.ToString() + "_";
            string txtAnswerId = "answer" + SectionPosition.ToString() + "_";

            values[0] = Request[hdnAnswerID + questionPos];    // Answer ID         
            values[1] = Request[txtAnswerId + questionPos];    // Answer Number

            // A missing or empty answer ID blanks both values, even if an answer number was
            // posted, so an unanswered question yields two empty strings.
            if (string.IsNullOrEmpty(values[0]))    // No Answer
            {
                values[0] = "";
                values[1] = "";
            }

            return values;
        }

        // For languages B
        public string[] GetValueAnswerB(string questionPos)
        {
            // Returns a two-element array of nulls, and no request values are read.
            return new string[2];
        }

        public int GetRespValueAnswer(string letter)
        {
            int respValue = 0;

            // Matching is exact and case-sensitive: "A" to "E" map to 1 to 5, and anything else,
            // such as "a" or "F", gives -1.
            switch (letter)
            {
                case "A":
                    respValue = 1;
                    break;
                case "B":
                    respValue = 2;
                    break;
                case "C":
                    respValue = 3;
                    break;
                case "D":
                    respValue = 4;
                    break;
                case "E":
                    respValue = 5;
                    break;

                default:
                    respValue = -1;
                    break;
            }
            
            return respValue;
        }

        #endregion

        #region IAbstractaCaptureTasksView Members


        public string Cuadernillo
        {
            get
            {
                return LblC.Text;
            }
            set
            {
                // The setter adds a prefix, so the getter does not return what was set: setting
                // "3" reads back as "Cuadernillo 3".
                LblC.Text = "Cuadernillo " + value;
            }
        }

        #endregion 

        #region Events

        public event UnlockSectionHandler UnlockSection;

        public bool ShowUnlockSectionButton
        {
            set
            {
                // Shows or hides the button whose click raises UnlockSection.
                btnUnlock.Visible = value;
            }
        }

        #endregion


        public void RegisterLetterToValScripts(System.Data.DataTable questiosData)
        {
            // An empty table registers nothing. Only the first row's id_tipo_pregunta is checked,
            // so the whole section is treated as that question type.
            if (questiosData.Rows.Count > 0)
            {
                string questionTypeID = questiosData.Rows[0]["id_tipo_pregunta"].ToString();

                // For V/F preguntas (13)
                if (questionTypeID == "13")
                {
                    // Both functions embed the localized true and false letters, looked up by
                    // resource keys that end with the type ID. getValueFromLetter maps the true
                    // letter to 1, the false letter to 2 and anything else to -1; getLetterFromVal
                    // maps back and gives '' for other numbers. These are the same 1 and 2 that
                    // the server-side getValueFromLetter returns.
                    StringBuilder sbValLetter = new StringBuilder(1024);
                    StringBuilder sbModLetter = new StringBuilder(1024);

                    sbValLetter.AppendLine("function getValueFromLetter(val) ");
                    sbValLetter.AppendLine("{");
                    sbValLetter.AppendLine("\tvar numVal = 0;");
                    sbValLetter.AppendLine("\tswitch (val) {");
                    sbValLetter.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionTypeID));
                    sbValLetter.AppendLine();
                    sbValLetter.AppendFormat("\t\tcase '{0}': numVal = 2; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionTypeID));
                    sbValLetter.AppendLine();
                    sbValLetter.AppendLine("\t\tdefault: numVal = -1; break;");
                    sbValLetter.AppendLine("\t}");
                    sbValLetter.AppendLine("\treturn numVal;");
                    sbValLetter.AppendLine("}");

                    if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter"))
                    {
                        // A client script block is unique per type and key, so with several of
                        // these controls on one page each function is emitted only once.
                        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getValueFromLetter", sbValLetter.ToString(), true);
                    }

                    sbModLetter.AppendLine("function getLetterFromVal(val) ");
                    sbModLetter.AppendLine("{");
                    sbModLetter.AppendLine("\tvar letter = '';");
                    sbModLetter.AppendLine("\tswitch (val) {");
                    sbModLetter.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionTypeID));
                    sbModLetter.AppendLine();
                    sbModLetter.AppendFormat("\t\tcase 2: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionTypeID));
                    sbModLetter.AppendLine();
                    sbModLetter.AppendLine("\t\tdefault: letter = ''; break;");
                    sbModLetter.AppendLine("\t}");
                    sbModLetter.AppendLine("\treturn letter;");
                    sbModLetter.AppendLine("}");

                    if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal"))
                    {
                        this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getLetterFromVal", sbModLetter.ToString(), true);
                    }
                }
            }
        }

        private int getValueFromLetter(string letter)
        {
            // Load to temporal variables the language dependences letters for T/F answer
            loadBinaryLetters();

            // Get DB value from language-dependure answer
            int val = 0;

            // Comparison is exact and case-sensitive; anything other than the two resource letters
            // gives -1.
            if (letter == _trueAnswer)
                val = 1;
            else if (letter == _falseAnswer)
                val = 2;
            else
                val = -1;

            return val;
        }

        private void loadBinaryLetters()
        {
            // Loaded lazily. The key suffix is fixed at 13, the only question type for which the
            // client functions are registered.
            if (_trueAnswer == null)
            {
                _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.13");
            }

            if (_falseAnswer == null)
            {
                _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.13");
            }
        }

        private void loadScript()
        {
            StringBuilder sbScriptCode = new StringBuilder(1024);


            //Agregamos tabla asp para evitar error de interpretacion con compatibilidad con tablas css
            sbScriptCode.AppendLine("<table class=" + '"' + "regular-label" + '"' + ">");

            //Agregamos la linea del numero de pregunta
            sbScriptCode.AppendLine("<tr>");
            // Each span ID ends with SectionPosition, so several sections on one page keep
            // distinct IDs. This span and those below are emitted empty, and nothing in this class
            // fills them.
            sbScriptCode.AppendLine("<td>" + "<span id=" + '"' + "spnQuestionNum" + SectionPosition.ToString() + '"' + "> </span></td>");
            sbScriptCode.AppendLine("</tr>");

            // Agregamos la fila de opción de respusta 1
            sbScriptCode.AppendLine("<tr>");
            // There are five answer rows, lnkAnswer1_ to lnkAnswer5_, which matches the largest
            // MaxAnswer value of 5.
            sbScriptCode.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + ">" + "<span id=" + '"' + "lnkAnswer1_" + SectionPosition.ToString() + '"' + "></span></td>");
            sbScriptCode.AppendLine("</tr>");

            // Agregamos la fila de opción de respusta 2
            sbScriptCode.AppendLine("<tr>");
            sbScriptCode.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + ">" + "<span id=" + '"' + "lnkAnswer2_" + SectionPosition.ToString() + '"' + "></span></td>");
            sbScriptCode.AppendLine("</tr>");

            // Agregamos la fila de opción de respusta 3
            sbScriptCode.AppendLine("<tr>");
            sbScriptCode.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + ">" + "<span id=" + '"' + "lnkAnswer3_" + SectionPosition.ToString() + '"' + "></span></td>");
            sbScriptCode.AppendLine("</tr>");

            // Agregamos la fila de opción de respusta 4
            sbScriptCode.AppendLine("<tr>");
            sbScriptCode.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + ">" + "<span id=" + '"' + "lnkAnswer4_" + SectionPosition.ToString() + '"' + "></span></td>");
            sbScriptCode.AppendLine("</tr>");

          
            //Agregamos la fila de opción de respusta 5
            sbScriptCode.AppendLine("<tr>");
            sbScriptCode.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + ">" + "<span id=" + '"' + "lnkAnswer5_" + SectionPosition.ToString() + '"' + "></span></td>");
            sbScriptCode.AppendLine("</tr>");

            // Agregamos la fila con la imagen de respuesta para pregunta de ojo
            sbScriptCode.AppendLine("<tr>");
            // An extra row for an image answer, with the same section suffix.
            sbScriptCode.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + ">" + "<span id=" + '"' + "ImageResp_" + SectionPosition.ToString() + '"' + "></span></td>");
            sbScriptCode.AppendLine("</tr>");


            sbScriptCode.AppendLine("</table>");


            // Replaces any earlier literal text, which view state then carries across postbacks.
            ltlQuestionArea.Text = sbScriptCode.ToString();
        }

        public string[][] GetSquareValues()
        {
            // Always throws NotSupportedException, so callers using this view must not ask for
            // these values.
            throw new NotSupportedException();
        }

        public string[] GetValueAnswer(string questionPos, string answerPos, int nanswers)
        {
            // Also always throws; with this view, answers are read one per question through the
            // single-argument GetValueAnswer.
            throw new NotSupportedException();
        }
    }
}

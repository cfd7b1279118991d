/*
 * Renders one capture-task section as an ASP.NET user control and acts as the view for
 * AbstractaCaptureTasksPresenter. SetPresenter attaches the presenter, question data arrives
 * through QuestionsAnswersAbstracta, and posted answers are read back through GetValueAnswer and
 * GetRespValueAnswer. Section position and ID live in hidden fields so they travel with each
 * postback. The position drives the posted field names, the span ids, the answer limit and the
 * binary letters. For question types 3, 9 and 10 it emits client JavaScript that converts between
 * answer letters and 1/0, while on the server the true/false letters are recognised only at
 * position 7, with A–E mapped to 1–5 as the fallback.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;
using System.Web.UI;
using System.Text;
using DORBETRA.Olympus.Model;
using System.Data;

namespace ZalviTor.CustomControls
{
    public partial class AbstractaCaptureTask7 : System.Web.UI.UserControl, IAbstractaCaptureTasksView
    {
        #region Properties
        /// <summary>
        /// Held only in this control instance, so it does not survive a postback unless it is set
        /// again on each request.
        /// </summary>
        private int _numberOfQuestions;
        /// <summary>
        /// Assigned by SetPresenter; LoadControl, SaveAnswers and CountAnswers dereference it, so
        /// SetPresenter has to run before any of them.
        /// </summary>
        private AbstractaCaptureTasksPresenter _controlObjPresenter;
        /// <summary>
        /// Per-instance cache for getValueFromLetter; null means not loaded yet, and
        /// loadBinaryLetters fills it on first use.
        /// </summary>
        private string _trueAnswer = null;
        private string _falseAnswer = null;
#endregion

        #region Page Life Cycle

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on the first request only; the span ids embed SectionPosition as read at this
            // moment, and an empty hidden field falls back to the 0 passed to ParseInt.
            if (!IsPostBack)
            {
                loadScript();
            }
        }
        #endregion

       #endregion

        #region Button Handler implementations
        #region btnUnlock_Click implementation implementation
        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }
        #endregion

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            // With no subscriber the click does nothing at all, not even the redirect.
            if (UnlockSection != null)
            {
                UnlockSection();
                // Reloads the capture page with the PersonProcessID and EXAMID values from the
                // current request; Response.Redirect ends the current response here.
                Response.Redirect(String.Format("AbstractaCapture.aspx?PersonProcessID={0}&EXAMID={1}", Request["PersonProcessID"], Request["EXAMID"]));
            }
        }

    #endregion
        /// <summary>
        /// Raised only from btnUnlock_Click, with no arguments.
        /// </summary>
        public event DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockSectionHandler UnlockSection;

        #region IAbstractaCaptureTasksView Members

        #region Implementation of SetPresenter
        public void SetPresenter(AbstractaCaptureTasksPresenter objPresenter)
        {
            // The field is stored before InitializeView runs, so the presenter is already attached
            // if InitializeView calls back into this view.
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }
        #endregion

        /// <summary>
        /// Loads the control.
        /// </summary>
        public void LoadControl()
        {
            // Needs SetPresenter first; the binding logic itself is in the presenter.
            _controlObjPresenter.BindAbstractaCapture();            
        }

        public bool ShowUnlockSectionButton
        {
            set
            {
                // Write-only: shows or hides the unlock image button.
                btnUnlock.Visible = value;
            }
        }
        public void QuestionsAnswersAbstracta(object data)
        {
            // data must be a DataTable with an id_tipo_pregunta column, because it is cast for
            // script registration only after the DataList has been bound.
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            
            // Generate script to translateLetters
            RegisterLetterToValScripts((DataTable)data);
            
        }

        /// <summary>
        /// Saves the answers.
        /// </summary>
        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers();
        }

        /// <summary>
        /// Counts the answers.
        /// </summary>
        /// <returns></returns>
        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswersTask();
        }

        #region Visual Properties
        /// <summary>
        /// Sets the section title.
        /// </summary>
        public string SectionTitle
        {
            // The value is discarded; this control shows no section title.
            set
            {
            }
        }
        /// <summary>
        /// Sets the section short instructions.
        /// </summary>
        public string SectionShortInstructions
        {
            set
            {
                lblShortInstruct.Text = value;
            }
        }

        /// <summary>
        /// Sets the section long instructions.
        /// </summary>
        public string SectionLongInstructions
        {
            // The value is discarded, like SectionTitle.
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
                // Read from the hidden field, so the value posted back with the form is used;
                // ParseInt is given 0 as the fallback for an empty or non-numeric value.
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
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
                // Same hidden-field storage as SectionPosition; nothing else in this class reads
                // SectionID.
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
                // The initial 1 is always overwritten by the switch, and every position not listed
                // gets 2.
                int intMax = 1;
                // Per-position limits are 1→4, 2→3, 4→5, 7→4 and 9→5; for example SectionPosition
                // 7 gives 4, and position 3 falls to the default and gives 2.
                switch (this.SectionPosition)
                {
                    case 1:
                        intMax = 4;
                        break;
                    case 2:
                        intMax = 3;
                        break;
                    case 4:
                        intMax = 5;
                        break;
                    case 7:
                        intMax = 4;
                        break;
                    case 9:
                        intMax = 5;
                        break;
                    default:
                        intMax = 2;
                        break;
                }
                return intMax;
            }
        }
        /// <summary>
        /// Gets or sets the number of questions.
        /// </summary>
        /// <value>The number of questions.</value>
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
        /// Gets the page is post back.
        /// </summary>
        /// <value>The page is post back.</value>
        public bool PageIsPostBack
        {
            get
            {
                // Exposes the control's IsPostBack to callers of the view interface.
                return IsPostBack;
            }
        }
        #endregion

        #region Control Properties
        /// <summary>
        /// Gets the exam ID.
        /// </summary>
        /// <value>The exam ID.</value>
        public long ExamID
        {
            // The hosting page must implement IAbstractaCaptureView, otherwise the cast throws
            // InvalidCastException.
            get { return ((IAbstractaCaptureView)Page).ExamID; }
        }   
        
        /// <summary>
        /// Gets the language ID.
        /// </summary>
        /// <value>The language ID.</value>
        public int LanguageID
        {
            // The page is cast through IAbstractaCaptureView to IBaseView, so both casts have to
            // succeed.
            get { return ((IBaseView)((IAbstractaCaptureView)Page)).LanguageID; }
        }
        #endregion
        #endregion


        public string[] GetValueAnswer(string questionPos)
        {
            // Index 0 holds the hidden-field value and index 1 the list value for one question.
            string[] answers = new string[2];

            // Nombre Control
            string strControlHidden = "hdnanswer" + this.SectionPosition.ToString() + "_";  // hdnanswer11_ 
            // Both names are SectionPosition followed by the question position: at position 7,
            // question "3" reads the form fields hdnanswer7_3 and answer7_3.
            string strControlLista = "answer" + this.SectionPosition.ToString() + "_";  // answer5_ 

            // Request's indexer searches the query string, form, cookies and server variables, and
            // yields null when no item has that name.
            answers[0] =  Request[strControlHidden +  questionPos ];
            answers[1] = Request[strControlLista + questionPos];

            // Validate if is empty 
            if (String.IsNullOrEmpty(answers[0]))
            {
                // The hidden value decides: when it is missing or empty, both entries become ""
                // even if the list field was posted, so callers never get null from this path.
                answers[0] = "";
                answers[1] = "";
            }                
            return answers;
        }

        public string[] GetValueAnswerB(string questionPos)
        {
            // Returns two null entries; nothing is read from the request.
            return new string[2];
        }

        /// <summary>
        /// Translate the letter to int value.
        /// </summary>
        public int GetRespValueAnswer(string letter)
        {
            // Tries the cached binary letters first, then the A–E scale.
            return getValueFromLetter(letter);
        }

        #region Generate translate scripts
        /// <summary>
        /// Gets or sets Cuadernillo.
        /// </summary>
        /// <value>The Cuadernillo.</value>
        public string Cuadernillo
        {
            get
            {
                // Returns the full label text with its prefix, so setting "2" and then reading
                // gives "Cuadernillo 2".
                return LblC.Text;
            }
            set
            {
                LblC.Text = "Cuadernillo " + value;
            }
        }

        /// <summary>
        /// Emits two client functions per question type, each named with the type as suffix: for
        /// type "9" they are getValueFromLetter9 and getLetterFromVal9. They map the localized
        /// True.9 letter to 1 and the False.9 letter to 0, and back.
        /// </summary>
        public void GenerateScriptForQuestionType(string questionType)
        {
            StringBuilder strFunction;
            strFunction = new StringBuilder(1024);
            StringBuilder letterFromValScript;
            letterFromValScript = new StringBuilder(1024);

            // Translate Letter To Value Answer
            strFunction.AppendLine("function getValueFromLetter" + questionType +"(val) ");
            strFunction.AppendLine("{");
            strFunction.AppendLine("	var numVal = 0;");
            strFunction.AppendLine("	switch (val) {");
            // The localized letter is placed between single quotes unchanged; unknown input gives
            // -1 in this function and '' in the reverse one.
            strFunction.AppendFormat("      case '{0}': numVal = 1; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType)); strFunction.AppendLine();
            strFunction.AppendFormat("      case '{0}': numVal = 0; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType)); strFunction.AppendLine();
            strFunction.AppendLine("      default: numVal = -1; break;");
            strFunction.AppendLine("   }");
            strFunction.AppendLine("   return numVal;");
            strFunction.AppendLine("}");
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter" + questionType))
            {
                // Registered under the function name with addScriptTags true, so the block is
                // wrapped in script tags, and a repeat for the same type and key adds no second
                // copy.
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getValueFromLetter" + questionType, strFunction.ToString(), true);
            }

            // Translate Value To Letter Answer
            letterFromValScript.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            letterFromValScript.AppendLine("{");
            letterFromValScript.AppendLine("	var letter = '';");
            letterFromValScript.AppendLine("	switch (val) {");
            letterFromValScript.AppendFormat("      case 1: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType)); letterFromValScript.AppendLine();
            letterFromValScript.AppendFormat("      case 0: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType)); letterFromValScript.AppendLine();
            letterFromValScript.AppendLine("      default: letter = ''; break;");
            letterFromValScript.AppendLine("   }");
            letterFromValScript.AppendLine("   return letter;");
            letterFromValScript.AppendLine("}");
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal" + questionType))
            {
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getLetterFromVal" + questionType, letterFromValScript.ToString(), true);
            }
        }

        public void RegisterLetterToValScripts(System.Data.DataTable questiosData)
        {

            // Holds the previous row's type, so generation runs only when the type changes between
            // consecutive rows; for rows of types 9, 9, 3, 9 it runs for 9, 3 and then 9 again,
            // and the last run finds its blocks already registered.
            string strActualQuestionType = "";
            // An empty table registers nothing.
            if (questiosData.Rows.Count > 0)
            {
                foreach (DataRow questionRow in questiosData.Rows)
                {
                    string strIdQuestionType = questionRow["id_tipo_pregunta"].ToString();
                    if (strIdQuestionType != strActualQuestionType)
                    {
                        // Question types with binary answers
                        if (strIdQuestionType == "9" || strIdQuestionType == "10" || strIdQuestionType == "3")
                        {
                            GenerateScriptForQuestionType(strIdQuestionType);
                        }
                        // The tracker is updated on every change of type, whether or not that type
                        // is binary.
                        strActualQuestionType = questionRow["id_tipo_pregunta"].ToString();

                    }
                }
            }
        }

        /// <summary>
        /// translate the letter to Int value to multilanguage purpose
        /// </summary>
        /// <param name="letter"></param>
        /// <returns></returns>
        private int getValueFromLetter(string letter)
        {
            // Fills _trueAnswer and _falseAnswer when they are null; both are "" unless
            // SectionPosition is 7.
            loadBinaryLetters();
            int intReturn = 0;
            // The non-empty check keeps an empty letter from matching the "" letters used outside
            // position 7. Binary letters are tested before A–E, so at position 7 a letter equal to
            // a binary letter never reaches the A–E scale.
            if (!String.IsNullOrEmpty(letter) && letter == _trueAnswer)
            {
                intReturn = 1;
            }
            else
                if (!String.IsNullOrEmpty(letter) && letter == _falseAnswer)
                {
                    intReturn = 0;
                }
                else
                {
                    // Example: at position 3, "C" gives 3, while "", null or "F" give -1.
                    intReturn = GetAlfaValueAnswer(letter);
                    _trueAnswer = null; //this is done to reload the true answer letter in the next call
                }
            return intReturn;
        }

        public int GetAlfaValueAnswer(string letter)
        {
            int intReturn = 0;
            // Only uppercase A to E map to 1 through 5; lowercase letters, null and anything else
            // give -1.
            switch (letter)
            {
                case "A": 
                    intReturn = 1;
                    break;
                case "B": 
                    intReturn = 2;
                    break;
                case "C": 
                    intReturn = 3;
                    break;
                case "D": 
                    intReturn = 4;
                    break;
                case "E":
                    intReturn = 5;
                    break;
                default:
                    intReturn = -1;
                    break;
            }
            return intReturn;
        }

        /// <summary>
        /// Retrieves letters that the campement uses for true and false options
        /// </summary>
        private void loadBinaryLetters()
        {
            if (_trueAnswer == null)
            {
                // Only position 7 has binary letters, taken from the type 3 resources. At other
                // positions both letters are "", and an empty letter still reaches the A–E
                // scale.
                switch (SectionPosition)
                {
                    case 7:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True.3");
                        break;
                    default:
                        _trueAnswer = "";
                        break;
                }
            }
            // The false letter is cached separately and nothing resets it, so this branch runs at
            // most once per control instance.
            if (_falseAnswer == null)
            {
                switch (SectionPosition)
                {
                    case 7:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.3");
                        break;
                    default:
                        _falseAnswer = "";
                        break;
                }
            }
            
        }
        #endregion


        #region Private methods

        #region Load Script on page load end
        /// <summary>
        /// Loads the script
        /// this builds the markup of the question area and its answer options.
        /// </summary>
        private void loadScript()
        {
            StringBuilder strScript;
            strScript = new StringBuilder(1024);

            // Builds six rows: a question-number span, five empty answer spans lnkAnswer1_ to
            // lnkAnswer5_, and an ImageResp_ span, each id suffixed with SectionPosition (for
            // example lnkAnswer3_7 at position 7).
            strScript.AppendLine("<table class=\"regular-label\" width=\"500px\" >");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td><span id=\"spnQuestionNum" + this.SectionPosition.ToString() + "\"> </span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td style=\"padding-left:25px\" ><span id=\"lnkAnswer1_" + this.SectionPosition.ToString() + "\" ></span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td style=\"padding-left:25px\"><span id=\"lnkAnswer2_" + this.SectionPosition.ToString() + "\"></span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td style=\"padding-left:25px\"><span id=\"lnkAnswer3_" + this.SectionPosition.ToString() + "\"></span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td style=\"padding-left:25px\"><span id=\"lnkAnswer4_" + this.SectionPosition.ToString() + "\"></span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td style=\"padding-left:25px\"><span id=\"lnkAnswer5_" + this.SectionPosition.ToString() + "\"></span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td style=\"padding-left:25px\"><span id=\"ImageResp_" + this.SectionPosition.ToString() + "\"></span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("</table>");

            // The Literal renders this markup unchanged in the question area.
            ltlQuestionArea.Text = strScript.ToString();
        }


        #endregion

        #endregion

        public string[][] GetSquareValues()
        {
            // This view has no square values; any caller gets NotSupportedException.
            throw new NotSupportedException();
        }

        public string[] GetValueAnswer(string questionPos, string answerPos, int nanswers)
        {
            // The three-argument overload is likewise unsupported; only
            // GetValueAnswer(questionPos) reads answers here.
            throw new NotSupportedException();
        }
    }
}

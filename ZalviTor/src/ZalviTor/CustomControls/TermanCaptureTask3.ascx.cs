/*
 * Acts as the view for TermanCaptureTasksPresenter for one capture section. The presenter is
 * attached with SetPresenter and loaded with LoadControl, question data is bound in
 * QuestionsAnswersTerman, and answers are read back through GetValueAnswer and GetRespValueAnswer.
 * The binary true/false letters are chosen by SectionID (3, 6 or 8) rather than by position.
 * Client letter scripts are generated only for the question type in the first data row. Any letter
 * other than the two binary letters converts to -1, with no A–E scale, and the first request
 * renders only a question-number span.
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
    public partial class TermanCaptureTask3 : System.Web.UI.UserControl, ITermanCaptureTasksView
    {
        #region Properties
        /// <summary>
        /// Held only in this instance's memory, so it is not carried across postbacks.
        /// </summary>
        private int _numberOfQuestions;
        /// <summary>
        /// Assigned by SetPresenter; LoadControl, SaveAnswers and CountAnswers need it to be set
        /// first.
        /// </summary>
        private TermanCaptureTasksPresenter _controlObjPresenter;
        /// <summary>
        /// Cached letters for getValueFromLetter, where null means not loaded; nothing in this
        /// class resets them to null after a failed match.
        /// </summary>
        private string _trueAnswer = null;
        private string _falseAnswer = null;
      
          


        #endregion

        #region Page Life Cycle

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Runs on the first request only; the span id embeds SectionPosition as read at
                // this moment.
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
            // With no subscriber the click does nothing, not even the redirect.
            if (UnlockSection != null)
            {
                UnlockSection();
                // Sends the browser back to TermanCapture.aspx with the current PersonProcessID
                // and EXAMID; Response.Redirect ends the current response.
                Response.Redirect(String.Format("TermanCapture.aspx?PersonProcessID={0}&EXAMID={1}", Request["PersonProcessID"], Request["EXAMID"]));
            }
        }

    #endregion
        public event DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockSectionHandler UnlockSection;

        #region ITermanCaptureTasksView Members

        #region Implementation of SetPresenter
        public void SetPresenter(TermanCaptureTasksPresenter objPresenter)
        {
            _controlObjPresenter = objPresenter;
            // The presenter is stored before InitializeView runs, so it is already attached if
            // InitializeView calls back into this view.
            _controlObjPresenter.InitializeView();
        }
        #endregion

        /// <summary>
        /// Loads the control.
        /// </summary>
        public void LoadControl()
        {
            _controlObjPresenter.BindTermanCapture();            
        }

        public bool ShowUnlockSectionButton
        {
            set
            {
                btnUnlock.Visible = value;
            }
        }
        public void QuestionsAnswersTerman(object data)
        {
            // data must be a DataTable with an id_tipo_pregunta column, because it is cast for
            // script registration after binding.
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
            // Calls the presenter's CountAnswersTask.
            return _controlObjPresenter.CountAnswersTask();
        }

        #region Visual Properties
        /// <summary>
        /// Sets the section title.
        /// </summary>
        public string SectionTitle
        {
            // The value is discarded.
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
            // The value is discarded.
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
                // Hidden-field storage travels with each postback; 0 is passed to ParseInt as the
                // fallback.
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
                // SectionID matters here: it selects the binary letters and names the hidden
                // answer field.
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
                // The initial 1 is always overwritten by the switch below.
                int intMax = 1;
                // Limits per position are 1→4, 2→3, 4→5, 7→4 and 9→5, and any other position gets
                // 2; for example position 5 gives 2.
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
            // The hosting page must implement ITermanCaptureView, otherwise the cast throws
            // InvalidCastException.
            get { return ((ITermanCaptureView)Page).ExamID; }
        }   
        
        /// <summary>
        /// Gets the language ID.
        /// </summary>
        /// <value>The language ID.</value>
        public int LanguageID
        {
            // The page is cast through ITermanCaptureView to IBaseView, so both casts have to
            // succeed.
            get { return ((IBaseView)((ITermanCaptureView)Page)).LanguageID; }
        }
        #endregion
        #endregion


        public string[] GetValueAnswer(string questionPos)
        {
            // Index 0 holds the hidden-field value and index 1 the list value.
            string[] answers = new string[2];

            // Nombre Control
            string strControlHidden = "hdnanswer" + this.SectionID.ToString() + "_";  // hdnanswer11_ 
            // The hidden name uses SectionID, while the list name uses SectionPosition: with
            // SectionID 11, position 5 and question "2", the fields read are hdnanswer11_2 and
            // answer5_2.
            string strControlLista = "answer" + this.SectionPosition.ToString() + "_";  // answer5_ 

            // Request's indexer yields null when no query, form, cookie or server variable has
            // that name.
            answers[0] =  Request[strControlHidden +  questionPos ];
            answers[1] = Request[strControlLista + questionPos];

            // Validate if is empty 
            if (String.IsNullOrEmpty(answers[0]))
            {
                // A missing or empty hidden value blanks both entries, whatever the list field
                // holds.
                answers[0] = "";
                answers[1] = "";
            }                
            return answers;
        }

        public string[] GetValueAnswerB(string questionPos)
        {
            // Returns two null entries without reading the request.
            return new string[2];
        }

        /// <summary>
        /// Translate the letter to int value.
        /// </summary>
        public int GetRespValueAnswer(string letter)
        {
            // Recognises the binary letters only; see getValueFromLetter.
            return getValueFromLetter(letter);
        }

        #region Generate translate scripts
        /// <summary>
        /// Emits getValueFromLetter and getLetterFromVal functions suffixed with the type, for
        /// example getValueFromLetter3, which map the localized True letter to 1 and the False
        /// letter to 0, and back.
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
            // The resource letter for this type is placed between single quotes unchanged.
            strFunction.AppendFormat("      case '{0}': numVal = 1; break;",MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));strFunction.AppendLine();
            strFunction.AppendFormat("      case '{0}': numVal = 0; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType ));strFunction.AppendLine();
            strFunction.AppendLine("      default: numVal = -1; break;");
            strFunction.AppendLine("   }");
            strFunction.AppendLine("   return numVal;");
            strFunction.AppendLine("}");
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter" + questionType))
            {
                // Registered under the function name with script tags added; a repeat for the same
                // type and key adds no second copy.
                Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getValueFromLetter" + questionType, strFunction.ToString(), true);
            }

            // Translate Value To Letter Answer
            letterFromValScript.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            letterFromValScript.AppendLine("{");
            letterFromValScript.AppendLine("	var letter = '';");
            letterFromValScript.AppendLine("	switch (val) {");
            letterFromValScript.AppendFormat("      case 1: letter = '{0}'; break;",MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));letterFromValScript.AppendLine();
            letterFromValScript.AppendFormat("      case 0: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));letterFromValScript.AppendLine();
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
 
            // An empty table registers nothing.
            if (questiosData.Rows.Count > 0)
            {
                // Only the first row's type is used, so a table with rows of types 3 and then 9
                // registers only the type 3 functions.
                string strIdQuestionType = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                
                // Question types with binary answers
                if (strIdQuestionType == "9" || strIdQuestionType == "10" || strIdQuestionType == "3")
                {
                    // Only types 3, 9 and 10 get letter scripts.
                    GenerateScriptForQuestionType(strIdQuestionType);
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
            // Loads the cached letters chosen by SectionID.
            loadBinaryLetters();
            int intReturn = 0;
            // An empty or null letter never matches, even when a cached letter is "".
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
                    // Any other letter, including A to E, gives -1, because there is no alphabetic
                    // fallback here.
                    intReturn = -1;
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
                // SectionID 3, 6 and 8 map to the resources of question types 9, 10 and 3. For any
                // other ID the true letter is "", and an empty letter still gives -1.
                switch (SectionID)
                {
                    case 3:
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
            // For IDs 3, 6 and 8, the false letter comes from the False resource of the same
            // question type as the true letter.
            if (_falseAnswer == null)
            {
                switch (SectionID)
                {
                    case 3:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.9");
                        break;
                    case 6:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.10");
                        break;
                    case 8:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False.3");
                        break;
                    default:
                        _trueAnswer = "";
                        break;
                }
            }
        }
        #endregion


        #region Private methods

        #region Load Script on page load end
        /// <summary>
        /// Loads the script
        /// this builds the markup of the question area.
        /// </summary>
        private void loadScript()
        {
            StringBuilder strScript;
            strScript = new StringBuilder(1024);

            // Builds only a question-number span with its id suffixed by SectionPosition, for
            // example spnQuestionNum5.
            strScript.AppendLine("<table class=\"regular-label\">");
            strScript.AppendLine("<tr>");
            strScript.AppendLine("<td><span id=\"spnQuestionNum" + this.SectionPosition.ToString() + "\"> </span></td>");
            strScript.AppendLine("</tr>");
            strScript.AppendLine("</table>");

            // The Literal renders this markup unchanged.
            ltlQuestionArea.Text = strScript.ToString();

        }


        #endregion

        #endregion

        #region IBaseView Members

       /// <summary>
       /// get ID person
       /// </summary>
        public string KeyCode
        {
            // Read from the page through IBaseView, after a cast that requires ITermanCaptureView.
            get { return ((IBaseView)((ITermanCaptureView)Page)).KeyCode; }
        }

        #endregion
}
}

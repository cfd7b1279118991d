/*
 * Drives one test section as a user control for an external presenter. SetPresenter attaches the
 * presenter and initializes the view, and the presenter then pushes question rows, section data
 * and square data in through the view interface. The control binds those rows to an answer list
 * and emits inline JavaScript: letter/value converters for each binary question type, and arrays
 * for a 3 by 3 square grid and its stored answers. On postback it rebuilds posted field names from
 * SectionPosition and the question and answer positions to read answers back. SectionID picks the
 * letters that turn a posted letter into 1, 0 or -1.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.Interactive;

namespace ZalviTor.CustomControls
{
    /// <summary>
    /// Every presenter call goes through _controlObjPresenter. SetPresenter must therefore run
    /// before LoadControl, SaveAnswers, CountAnswers or GenerateScriptForSquareValues, or they
    /// dereference null.
    /// </summary>
    public class AbstractaCaptureTask10 : UserControl, IAbstractaCaptureTasksView
    {
        /// <summary>
        /// The section's true and false letters; null means not loaded yet. loadBinaryLetters fills
        /// both on first use and never reloads them for the life of this instance.
        /// </summary>
        private string _trueAnswer = null;
        private string _falseAnswer = null;
        private int _numberOfQuestions;
        private int _questionId;
        private AbstractaCaptureTasksPresenter _controlObjPresenter;
        /// <summary>
        /// A new instance replaces this one on every RegisterLetterToValScripts call, where it is
        /// used only to fetch the square grid rows.
        /// </summary>
        private CompleteSquareControlPresenter _SquarePresenter;

        protected ImageButton btnUnlock;
        protected UpdateProgress updPrgSaveSection;
        protected Label LblC;
        protected Label lblShortInstruct;
        protected Literal LtSquareArray;
        protected Literal ltlQuestionArea;
        protected OlympusInteractive.CustomControls.CompleteSquareControl cuadrito;
        protected Literal ltlAnswersJS;
        protected DataList dliAnswers;
        protected UpdatePanel udpSaveSection;
        protected ImageButton btnSaveSection;
        protected HiddenField hdnSectionID;
        protected HiddenField hdnSectionPos;

        #region Page methods
        protected void Page_Load(object sender, EventArgs e)
        {
            // The question-area markup is built on the first request only. Its span ids use
            // SectionPosition as read from hdnSectionPos at that moment, which is 0 if the field
            // is empty or not a number.
            if (!IsPostBack)
            {
                loadScript();
            }
        } 
        #endregion

        #region IAbstractaCaptureTasksView Members

        public void SetPresenter(AbstractaCaptureTasksPresenter objPresenter)
        {
            // The presenter is stored before InitializeView runs, so any member of this view that
            // uses _controlObjPresenter during initialization already finds it set.
            _controlObjPresenter = objPresenter;

            // Se llama al metodo para inicializar la vista
            _controlObjPresenter.InitializeView();
        }

        public void LoadControl()
        {
            _controlObjPresenter.BindAbstractaCapture();
        }

        #endregion

        #region Events
        public void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }

        protected void btnUnlock_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // With no handler attached to UnlockSection, nothing happens, not even the redirect.
            if (UnlockSection != null)
            {
                UnlockSection();
                // Reloads AbstractaCapture.aspx with the current request's PersonProcessID and
                // EXAMID. This single-argument Redirect ends the response, so nothing after it
                // runs.
                Response.Redirect("AbstractaCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }

        #endregion

        #region Delegates and Methods


        public event UnlockSectionHandler UnlockSection;
        public bool ShowUnlockSectionButton { set{ btnUnlock.Visible = value; } }

        public int QuestionID { get{return _questionId;} set{_questionId = value;}}

        /// <summary>
        /// data must be a DataTable or the cast throws. The same rows are bound to the list first
        /// and then scanned for question types that need client scripts.
        /// </summary>
        public void QuestionsAnswersAbstracta(object data)
        {
            // Asignamos datos y enlazamos lista
            dliAnswers.DataSource = (DataTable)data;
            dliAnswers.DataBind();
            RegisterLetterToValScripts((DataTable)data);
           
        }

        /// <summary>
        /// Thin wrapper over the presenter's Task10 save; CountAnswers below does the same for the
        /// Task10 count.
        /// </summary>
        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers_Task10();
        }
        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswers_Task10();
        }

        #endregion

        #region Properties

        #region Section Properties
        
        // Immediate objective (we are not updating this)
        public string SectionTitle { set{} }
        // General objetive
        public string SectionShortInstructions { set { lblShortInstruct.Text = value; } }
        // Heading (we are not updating this)
        public string SectionLongInstructions
        { set{} }
        #endregion
        #region Control properties
        /// <summary>
        /// Kept in a hidden field so it survives postbacks, and reads 0 when empty or not numeric.
        /// It keys every posted field name this control reads and every span id built by
        /// loadScript.
        /// </summary>
        public int SectionPosition { 
            get 
            {
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
            } 
            set { hdnSectionPos.Value = value.ToString(); } }
        /// <summary>
        /// Backed by a hidden field like SectionPosition, and 0 when unset. loadBinaryLetters
        /// chooses the true/false letters from this value.
        /// </summary>
        public int SectionID
        {
            get
            {
                return UIUtils.ParseInt(hdnSectionID.Value, 0);
            }
            set { hdnSectionID.Value = value.ToString(); }
        }
        /// <summary>
        /// Answers allowed per position: 1→4, 2→3, 4→5, 7→4, 9→5, any other→2. For example,
        /// position 3, or 0 from an empty hidden field, gives 2; the initial 1 is always
        /// overwritten.
        /// </summary>
        public int MaxAnswer { 
            get 
            {
                int nAnswers = 1;
                switch (SectionPosition)
                {
                    case 1:
                        nAnswers = 4;
                    break;
                    case 2:
                        nAnswers = 3;
                    break;
                    case 4:
                        nAnswers = 5;
                    break;
                    case 7:
                        nAnswers = 4;
                    break;
                    case 9:
                        nAnswers = 5;
                    break;
                    default:
                        nAnswers =2;
                    break;
                }
                return nAnswers;
            } 
        }
        public int NumberOfQuestions { get { return _numberOfQuestions; } set { _numberOfQuestions = value; } }

        public bool PageIsPostBack { get { return IsPostBack; } }
        /// <summary>
        /// ExamID and LanguageID both cast the hosting Page. The control must sit on a page
        /// implementing IAbstractaCaptureView, or reading either throws InvalidCastException.
        /// </summary>
        public long ExamID { get { return ((IAbstractaCaptureView)this.Page).ExamID; } }
        public int LanguageID { get { return ((IBaseView)(IAbstractaCaptureView)this.Page).LanguageID; } }


        // To get anwser values title + p (title position) + m (value position)
        public string[] GetValueAnswer(String questionPos)
        {
            string[] arrayValues = new string[2];

            // Names are prefix + SectionPosition + '_' + questionPos. With position 2 and
            // questionPos '5' it reads hdnanswer2_5 and answer2_5 through Request, which searches
            // query string, form, cookies and server variables.
            String nameVal = "hdnanswer" + this.SectionPosition.ToString() + "_";
            String nameTitle = "answer" + this.SectionPosition.ToString() + "_";

             arrayValues[0] = Request[nameVal + questionPos];
             arrayValues[1] = Request[nameTitle + questionPos];

             // Only the hidden value decides: if it is missing or empty, both entries become empty
             // strings even when the title field had text.
             if (String.IsNullOrEmpty(arrayValues[0]))
             {
                 arrayValues[0] = "";
                 arrayValues[1] = "";
             }
            return arrayValues;
        }

        public string[] GetValueAnswer(String questionPos, String answerPos, int nanswers)
        {
            string[] arrayValues = new string[2];

            var nameVal = "hdnanswer";
            var nameTitle = "answer";
            var nameResp = "hdnrespprueba_10";

            // The answer position comes first here. answerPos '3', position 2 and questionPos '5'
            // read hdnanswer3_2_5 and answer3_2_5.
            arrayValues[0] = Request[nameVal + answerPos + "_" + this.SectionPosition + "_" + questionPos];
            arrayValues[1] = Request[nameTitle + answerPos + "_" + this.SectionPosition + "_" + questionPos];

            // If either part is missing, both entries become null (the one-argument overload
            // returns empty strings instead), so callers must test for null.
            if (String.IsNullOrEmpty(arrayValues[0]) || String.IsNullOrEmpty(arrayValues[1]))
            {
                arrayValues[0] = null;
                arrayValues[1] = null;
            }
            else
            {
                // When the hidden value equals the visible text, the value is taken instead from
                // hdnrespprueba_10_ plus questionPos, e.g. hdnrespprueba_10_5. If that field is
                // absent, the value becomes null while the title stays.
                if (arrayValues[0] == arrayValues[1])
                {
                    arrayValues[0] = Request[nameResp + "_" + questionPos];
                }
            }

            return arrayValues;
        }

        /// <summary>
        /// Reads nothing from the request; both entries of the returned array are null.
        /// </summary>
        public string[] GetValueAnswerB(String questionPos)
        {
            return new string[2];
        }
       

        //To get binary values the positions doesn't matter
        public int GetRespValueAnswer(string letter)
        {

            // The result is 1, 0 or -1, decided only by the letters tied to the current SectionID.
            return getValueFromLetter(letter);



        }

        public string[][] GetSquareValues()
        {
            // Ten slots are allocated, but the 3 by 3 loop fills indices 0 to 8, so index 9 stays
            // null.
            String[][] arrayValues = new String[10][];


            int intx = 0;
            int inty = 0;
            int intpos = 0;

            string name = "hdn";

            // Cells are stored row-major with x outer. For example, x=1, y=2 lands at index 5 and
            // reads hdn1_2, hdn_numquest1_2 and the coordinates '1|2'. Request.Form limits the
            // lookup to posted form fields.
            for (intx = 0; intx < 3; intx++)
            {
                for (inty = 0; inty < 3; inty++)
                {
                    arrayValues[intpos] = new String[4];

                    arrayValues[intpos][0] = Request.Form[name + intx.ToString() + "_" + inty.ToString()];
                    // The single hdn_Sqanswer value is copied into every cell's entry.
                    arrayValues[intpos][1] = Request.Form["hdn_Sqanswer"];
                    arrayValues[intpos][2] = Request.Form["hdn_numquest" + intx.ToString() + "_" + inty.ToString()];
                    arrayValues[intpos][3] = intx.ToString() + '|' + inty.ToString();
                    intpos++;
                }
            }
            return arrayValues;
        }


        public string Cuadernillo
        {
            get
            {
                // Returns the label text including the prefix the setter adds. Setting 'A' reads
                // back as 'Cuadernillo A', and writing that value back would prefix it again.
                return LblC.Text;
            }
            set
            {
                LblC.Text = "Cuadernillo " + value;
            }
        }



        public void GenerateScriptForSquareValues(int Idquestion)
        {

            // Needs the presenter to be set, and the object it returns must be a DataTable.
            DataTable squareData = (DataTable)_controlObjPresenter.GetSquareData(Idquestion);

            int index = 1;
            StringBuilder scriptTag = new StringBuilder(1024);
            scriptTag.AppendLine("<script type='text/javascript'>");
            scriptTag.AppendLine("//***********************************************");
            scriptTag.AppendLine("// Answers Array");
            scriptTag.AppendLine("//***********************************************");
            // The array is sized by the row count but filled from index 1. With 3 rows it gets
            // _Sqv[1] to _Sqv[3], which JavaScript allows by growing the array, and slot 0 of each
            // inner array stays unset.
            scriptTag.AppendFormat("var _Sqv = new Array(" + squareData.Rows.Count.ToString() + ");");
            scriptTag.AppendLine();

            // _NsResp is always declared, but it is set to 1 only when at least one row exists;
            // with no rows it stays undefined.
            scriptTag.AppendFormat("var _NsResp ;");
            scriptTag.AppendLine();
            if (squareData.Rows.Count > 0)
            {
                scriptTag.AppendFormat("_NsResp = 1;");
                scriptTag.AppendLine();
            }



            foreach (DataRow row in squareData.Rows) {
                scriptTag.AppendFormat("_Sqv[{0}] = new Array(5);", index);
                scriptTag.AppendLine();
                // JavaScriptStringEncode escapes quotes, backslashes and control characters so
                // each value fits inside its single-quoted literal.
                scriptTag.AppendFormat("_Sqv[{0}][1] = '{1}';", index, HttpUtility.JavaScriptStringEncode(row["id_preguntas_prueba"].ToString()));
                scriptTag.AppendLine();
                scriptTag.AppendFormat("_Sqv[{0}][2] = '{1}';", index, HttpUtility.JavaScriptStringEncode(row["id_respuestas_prueba"].ToString()));
                scriptTag.AppendLine();
                scriptTag.AppendFormat("_Sqv[{0}][3] = '{1}';", index, HttpUtility.JavaScriptStringEncode(row["resp_alpha"].ToString()));
                scriptTag.AppendLine();
                scriptTag.AppendFormat("_Sqv[{0}][4] = '{1}';", index, HttpUtility.JavaScriptStringEncode(row["resp_seleccion"].ToString()));
                scriptTag.AppendLine();
                index++;
            }


            scriptTag.AppendLine("</script>");

            // Assigning Text replaces any earlier square script, so only the latest call's array
            // is rendered.
            LtSquareArray.Text = scriptTag.ToString();
           
        }


        /// <summary>
        /// Registers two inverse client functions whose names carry the question type as a suffix;
        /// type '9' yields getValueFromLetter9 and getLetterFromVal9. The letters come from the
        /// Label.BinaryQuestLetr.True and False resource strings for that type.
        /// </summary>
        public void GenerateScriptForQuestionType(string questionType)
        {
            StringBuilder scriptTag = new StringBuilder(1024);
            StringBuilder letterFromValScript = new StringBuilder(1024);
            //Create script which replace val with its letter
            scriptTag.AppendLine("function getValueFromLetter" + questionType + "(val) ");
            scriptTag.AppendLine("{");
            scriptTag.AppendLine("\tvar numVal = 0;");
            scriptTag.AppendLine("\tswitch (val) {");
            scriptTag.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
            scriptTag.AppendLine();
            scriptTag.AppendFormat("\t\tcase '{0}': numVal = 0; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
            scriptTag.AppendLine();
            // Any letter other than the two gives -1, matching what the server-side
            // getValueFromLetter returns for unknown letters.
            scriptTag.AppendLine("\t\tdefault: numVal = -1; break;");
            scriptTag.AppendLine("\t}");
            scriptTag.AppendLine("\treturn numVal;");
            scriptTag.AppendLine("}");

            // The block key is the function name, so each type is registered once per page even
            // when several rows or controls request it. The final true makes ASP.NET wrap the code
            // in script tags.
            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter" + questionType))
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getValueFromLetter" + questionType, scriptTag.ToString(), true);
            }

            //create script which replaces letter with its val
            letterFromValScript.AppendLine("function getLetterFromVal" + questionType + "(val) ");
            letterFromValScript.AppendLine("{");
            letterFromValScript.AppendLine("\tvar letter = '';");
            letterFromValScript.AppendLine("\tswitch (val) {");
            letterFromValScript.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
            letterFromValScript.AppendLine();
            letterFromValScript.AppendFormat("\t\tcase 0: letter = '{0}'; break;", MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
            letterFromValScript.AppendLine();
            // Any value other than 1 or 0 maps to an empty letter.
            letterFromValScript.AppendLine("\t\tdefault: letter = ''; break;");
            letterFromValScript.AppendLine("\t}");
            letterFromValScript.AppendLine("\treturn letter;");
            letterFromValScript.AppendLine("}");

            if (!this.Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal" + questionType))
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getLetterFromVal" + questionType, letterFromValScript.ToString(), true);
            }
        }





        /// <summary>
        /// Needs at least one row, because the first column of the first row is read before the
        /// loop and emitted as _idquestion.
        /// </summary>
        public void TableBind(DataTable TableObject)
        {

            StringBuilder scriptTag = new StringBuilder(1024);
            scriptTag.AppendLine("<script type='text/javascript'>");
            scriptTag.AppendLine("//***********************************************");
            scriptTag.AppendLine("// Squares ");
            scriptTag.AppendLine("//***********************************************");
            scriptTag.AppendFormat("var _idquestion;");
            scriptTag.AppendLine();
            scriptTag.AppendFormat("var _idquestion={0}; ", TableObject.Rows[0][0]);
            scriptTag.AppendLine();

            // The outer array holds rows 0 to 2. Each inner array is declared with length 2 and
            // grows as JavaScript indices are assigned.
            scriptTag.AppendLine("var _squaresArray = new Array(2);");

            scriptTag.AppendFormat("_squaresArray[0] = new Array(2);");
            scriptTag.AppendLine();
            scriptTag.AppendFormat("_squaresArray[1] = new Array(2);");
            scriptTag.AppendLine();
            scriptTag.AppendFormat("_squaresArray[2] = new Array(2);");
            scriptTag.AppendLine();

            foreach (DataRow row in TableObject.Rows)
            {

                // Each row sets one cell: posicionx 1, posiciony 2 and valor 7 emit
                // _squaresArray[1][2] = '7';.
                scriptTag.AppendFormat("_squaresArray[{0}][{1}] = '{2}';", row["posicionx"], row["posiciony"].ToString(), row["valor"]);
                scriptTag.AppendLine();
            }
            scriptTag.AppendLine("</script>");
            // This also overwrites the literal, so only the last grid bound reaches the page.
            ltlAnswersJS.Text = scriptTag.ToString();
        }

        public void RegisterLetterToValScripts(DataTable questiosData)
        {

          string previousType = "";
          // Created before the row check, so even an empty table replaces the previous presenter.
          _SquarePresenter = new CompleteSquareControlPresenter();
            if (questiosData.Rows.Count > 0)
	      {
              foreach (DataRow row in questiosData.Rows)
              {
                   string questionType = row["id_tipo_pregunta"].ToString();
                   // previousType holds the previous row's type, so scripts are built once per run of equal
                   // types, not once per distinct type; types that are not next to each other are
                   // handled again, and the registration check below keeps them from being added
                   // twice.
                   if (questionType != previousType)
                   {
                       // Types 9, 10 and 3 get letter/value functions, and type 15 gets the square
                       // scripts. Any other type registers nothing but still updates previousType.
                       if ((questionType == "9") || (questionType == "10") || (questionType == "3"))
                       {
                           GenerateScriptForQuestionType(questionType);
                       }
                       else if ((questionType == "15"))
                       {
                           // The question id and the square script both come from the current
                           // row.
                           QuestionID = UIUtils.ParseInt(row["id_preguntas_prueba"].ToString(), 0);
                           // Both square literals are overwritten here, so when several type-15
                           // runs occur, only the last run's data reaches the page.
                           GenerateScriptForSquareValues(UIUtils.ParseInt(row["id_preguntas_prueba"].ToString(), -1));
                           TableBind(_SquarePresenter.SetItems(QuestionID));

                       }
                       previousType = row["id_tipo_pregunta"].ToString();
                   }

                }
            }

      
        }
        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// A letter matching the true letter gives 1, the false letter gives 0, and anything else,
        /// including null or empty, gives -1. The true letter is checked first. For a SectionID
        /// other than 3, 6 or 8 both letters are empty, so every input gives -1.
        /// </summary>
        private int getValueFromLetter(string letter)
        {
            loadBinaryLetters();
            int val = 0;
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

        private void loadBinaryLetters()
        {
            // Each letter is looked up only while still null. After the first call both hold at
            // least an empty string, so a later SectionID change does not reload them.
            if (_trueAnswer == null)
            {
                // Section ids 3, 6 and 8 use the letters of question types 9, 10 and 3; any other
                // section gets empty letters, which no letter matches.
                switch (this.SectionID)
                {
                    case 3:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + 9);
                        break;
                    case 6:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + 10);
                        break;
                    case 8:
                        _trueAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + 3);
                        break;
                    default:
                        _trueAnswer = "";
                        break;
                }

            }

            if (_falseAnswer == null)
            {
                switch (this.SectionID)
                {
                    case 3:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + 9);
                        break;
                    case 6:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + 10);
                        break;
                    case 8:
                        _falseAnswer = MultiLanguage.Utils.MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + 3);
                        break;
                    default:
                        _falseAnswer = "";
                        break;
                }
            }
        }

        /// <summary>
        /// This Method shows your answer (Label like 'lnkAnswer')
        /// </summary>
        private void loadScript()
        {
            // Builds a fixed table: one span for the question number, five answer spans and one
            // image span. Each id is suffixed with SectionPosition, so position 3 gives
            // spnQuestionNum3, lnkAnswer1_3 to lnkAnswer5_3 and ImageResp_3, keeping ids distinct
            // across sections on one page. All spans start empty.
            StringBuilder html = new StringBuilder(1024);
            //inicio table 1
            html.AppendLine("<table class=" + '"' + "regular-label" + '"' + " width=" + '"' + "600px" + '"' + " >");

            //inicio tr pregunta 
            html.AppendLine("<tr>");
            html.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + this.SectionPosition.ToString() + '"' + "> </span></td>");
            html.AppendLine("</tr>");
            //fin tr pregunta

            html.AppendLine("<tr>");
            html.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + " ><span id=" + '"' + "lnkAnswer1_" + this.SectionPosition.ToString() + '"' + " ></span></td>");
            html.AppendLine("</tr>");
            html.AppendLine("<tr>");
            html.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer2_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            html.AppendLine("</tr>");
            html.AppendLine("<tr>");
            html.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer3_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            html.AppendLine("</tr>");

            html.AppendLine("<tr>");
            html.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer4_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            html.AppendLine("</tr>");

            html.AppendLine("<tr>");
            html.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer5_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            html.AppendLine("</tr>");

            html.AppendLine("<tr>");
            html.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "ImageResp_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            html.AppendLine("</tr>");

            //fin table 1
            html.AppendLine("</table>");

            ltlQuestionArea.Text = html.ToString();


        }

        #endregion
    }
}

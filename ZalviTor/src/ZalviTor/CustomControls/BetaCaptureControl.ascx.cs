using System;
using System.Data;
using System.Text;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Application.Resources.UIControls;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace ZalviTor.CustomControls
{
    /// <summary>
    /// Capture control for one test section. Position and ID live in hidden fields so they survive
    /// postbacks, and answers are read from the posted form by name rather than from the data list.
    /// </summary>
    public class BetaCaptureControl : System.Web.UI.UserControl, IBetaCaptureTasksView
    {
        private int _numberOfQuestions;
        private BetaCaptureTasksPresenter _controlObjPresenter;

        protected System.Web.UI.UpdateProgress updPrgSaveSection;
        protected System.Web.UI.WebControls.Label lblShortInstruct;
        protected System.Web.UI.WebControls.DataList dliAnswers;
        protected System.Web.UI.UpdatePanel udpSaveSection;
        protected System.Web.UI.WebControls.ImageButton btnSaveSection;
        protected System.Web.UI.WebControls.HiddenField hdnSectionID;
        protected System.Web.UI.WebControls.HiddenField hdnSectionPos;

        /// <summary>
        /// Cached true and false letters for binary questions. Null means not loaded yet;
        /// loadBinaryLetters fills them on first use.
        /// </summary>
        string _trueAnswer = null, _falseAnswer = null;
        /// <summary>
        /// Método Page_Load de la página
        /// </summary>
        /// <param name="sender">Objeto de la página</param>
        /// <param name="e">Parámetros de la página</param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Método que establece el presentador de la página.
        /// </summary>
        /// <param name="objPresenter"></param>
        public void SetPresenter(BetaCaptureTasksPresenter objPresenter)
        {
            // The presenter must be set here before LoadControl, SaveAnswers or CountAnswers run,
            // since those call it directly.
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }

        /// <summary>
        /// Método que inicializa los controles de la página
        /// </summary>
        public void LoadControl()
        {
            _controlObjPresenter.BindBetaCapture();
        }


        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }

        /// <summary>
        /// Obtiene y presenta las preguntas de la sección.
        /// </summary>
        /// <param name="data"></param>
        public void QuestionsAnswersBeta(object data)
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
            // The cast requires the data source to be a DataTable; any other type throws here
            // after the list has already bound.
            RegisterLetterToValScripts((System.Data.DataTable)data);
        }

        /// <summary>
        /// Método que realiza el guardado de las respuestas
        /// </summary>
        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers();
        }

        /// <summary>
        /// Método que devuelve el número de preguntas ya respondidas en la sección.
        /// </summary>
        /// <returns></returns>
        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswers();
        }


        /// <summary>
        /// Título de la sección.
        /// </summary>
        public string SectionTitle
        {
            set
            {
                string titleSection = value;
            }
        }

        /// <summary>
        /// Instrucciones cortas de la sección.
        /// </summary>
        public string SectionShortInstructions
        {
            set { lblShortInstruct.Text = value; }
        }

        /// <summary>
        /// Instrucciones largas de la sección.
        /// </summary>
        public string SectionLongInstructions
        {
            set
            {
                string LongInstrucs = value;
            }
        }

        /// <summary>
        /// Posición de la sección.
        /// </summary>
        public int SectionPosition
        {
            get { return UIUtils.ParseInt(hdnSectionPos.Value, 0); }
            set { hdnSectionPos.Value = value.ToString(); }
        }

        /// <summary>
        /// ID de la sección.
        /// </summary>
        public int SectionID
        {
            get { return UIUtils.ParseInt(hdnSectionID.Value, 0); }
            set { hdnSectionID.Value = value.ToString(); }
        }
        /// <summary>
        /// Máximo de respuestas de la sección.
        /// </summary>
        public int MaxAnswer
        {
            get
            {
                int maxA;
                // The section at position 6 allows 4 answers; every other position allows 2.
                if (this.SectionPosition == 6)
                {
                    maxA = 4;
                }
                else
                {
                    maxA = 2;
                }
                return maxA;
            }
        }

        public int NumberOfQuestions
        {
            get { return _numberOfQuestions; }
            set { _numberOfQuestions = value; }
        }

        public bool PageIsPostBack { get { return IsPostBack; } }

        /// <summary>
        /// Reads from the hosting page, which must implement IBetaCaptureView or the cast throws.
        /// </summary>
        public long ExamID { get { return ((IBetaCaptureView)Page).ExamID;} }

        public int LanguageID { get { return ((IBetaCaptureView)Page).LanguageID; } }

        /// <summary>
        /// obtiene la respuesta dado el número de pregunta
        /// </summary>
        /// <param name="questionPos">numero de pregunta</param>
        /// <returns>respuesta dada por el usuario|valor de la respuesta</returns>
        public string[] GetValueAnswer(string questionPos) 
        {
            string[] values = new string[2];
            string idQuest = "";
            
            // Posted field names follow "answer{position}_{question}". For example, position 3 and
            // question 7 give "answer3_7", so the markup must use the same pattern.
            idQuest = "answer" + SectionPosition.ToString() + "_";

            values[0] = (Request[idQuest + questionPos]);
            // A missing or empty field gives two empty strings instead of null, so unanswered
            // questions come back in the same shape as answered ones.
            if (string.IsNullOrEmpty(values[0]))
            {
                values[0] = ("");
                values[1] = ("");
            }
            else
            {
                // Only positions 3 and 4 turn the posted letter into 1, 2 or -1; other positions
                // use the posted text itself as the value.
                if (SectionPosition == 3 || SectionPosition == 4)
                {
                    values[1] = (getValueFromLetter(values[0])).ToString();
                }
                else
                {
                    values[1] = (values[0]);
                }
            }
            return values;
        }



        /// <summary>
        /// registra el script que transforma el valor obtenido del campo deonde provienen los datos al campo que se enviara a la db
        /// </summary>
        /// <param name="questiosData">tabla que contiene las preguntas de la sección en la página actual</param>
        public void RegisterLetterToValScripts(DataTable questiosData)
        {
            // An empty table registers no script, and the first row's question type decides for
            // the whole page.
            if (questiosData.Rows.Count > 0)
            {
                string questionType = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
                //si el tipo de pregunta es binario se registra el script correspondiente
                if (questionType == "13") 
                {
                    StringBuilder sb = new StringBuilder(1024);
                    StringBuilder sbLetter = new StringBuilder(1024);
                    sb.AppendLine("function getValueFromLetter(val) ");
                    sb.AppendLine("{");
                    sb.AppendLine("\tvar numVal = 0;");
                    sb.AppendLine("\tswitch (val) {");
                    // The letters come from the same resource keys the server uses in
                    // loadBinaryLetters, so client and server map a letter to the same number.
                    sb.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
                    sb.AppendLine();
                    sb.AppendFormat("\t\tcase '{0}': numVal = 2; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
                    sb.AppendLine();
                    sb.AppendLine("\t\tdefault: numVal = -1; break;");
                    sb.AppendLine("\t}");
                    sb.AppendLine("\treturn numVal;");
                    sb.AppendLine("}");

                    // The key check keeps the function from being emitted twice when more than one
                    // control binds on the same page.
                    if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter"))
                    {
                        Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getValueFromLetter", sb.ToString(), true);
                    }

                    sbLetter.AppendLine("function getLetterFromVal(val) ");
                    sbLetter.AppendLine("{");
                    sbLetter.AppendLine("\tvar letter = '';");
                    sbLetter.AppendLine("\tswitch (val) {");
                    sbLetter.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + questionType));
                    sbLetter.AppendLine();
                    sbLetter.AppendFormat("\t\tcase 2: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + questionType));
                    sbLetter.AppendLine();
                    sbLetter.AppendLine("\t\tdefault: letter = ''; break;");
                    sbLetter.AppendLine("\t}");
                    sbLetter.AppendLine("\treturn letter;");
                    sbLetter.AppendLine("}");

                    if (!Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal"))
                    {
                        Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "getLetterFromVal", sbLetter.ToString(), true);
                    }
                }
            }
        }




        /// <summary>
        /// regresa el valor numerico de la letra pasada como parametro 
        /// </summary>
        /// <param name="letter">letra de la cual se obtendra el valor numerico</param>
        /// <returns>valor correspondiente a la letra dada</returns>
        private int getValueFromLetter(string letter)
        {
            // The true letter maps to 1, the false letter to 2, and anything else to -1. String ==
            // is ordinal and case-sensitive, so a letter in the other case also gives -1.
            loadBinaryLetters();
            int toReturn = 0;
            if (letter == _trueAnswer)
            {
                toReturn = 1;
            }
            else if (letter == _falseAnswer)
            {
                toReturn = 2;
            }
            else
            {
                toReturn = -1;
            }
            return toReturn;
        }

        private void loadBinaryLetters()
        {
            // Each resource is looked up once per control instance; the keys are fixed to type 13
            // whatever the section's question type.
            if (_trueAnswer == null)
            {
                _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.13");
            }

            if (_falseAnswer == null)
            {
                _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.13");
            }
        }

        public string KeyCode { get { return ((IBetaCaptureView)Page).KeyCode; } }

    }
}

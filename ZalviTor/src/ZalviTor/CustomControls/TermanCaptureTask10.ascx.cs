/*
 * A web user control that acts as the view for one section of a Terman answer-capture page and
 * passes binding, saving and counting to a TermanCaptureTasksPresenter. The host must call
 * SetPresenter before LoadControl, SaveAnswers or CountAnswers, because each of those calls the
 * stored presenter. Section ID and position are kept in hidden fields so they survive postbacks.
 * Exam, language and key code are read from the hosting page, which must implement
 * ITermanCaptureView. GetValueAnswer, GetValueAnswerB and GetRespValueAnswer read posted answers
 * and turn letters into numbers.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using MultiLanguage.Utils;
using System.Data.Common;
using DORBETRA.Olympus.Application.Utils;


namespace ZalviTor.CustomControls
{
    public partial class TermanCaptureTask10 : UserControl, ITermanCaptureTasksView
    {
        #region *** Variables & Properties ***
        private int _numberOfQuestions = 0;
        /// <summary>
        /// Null until SetPresenter runs, so any presenter-backed member called earlier throws a
        /// NullReferenceException.
        /// </summary>
        private TermanCaptureTasksPresenter _controlObjPresenter;
        #endregion 

        #region *** Events ***
        protected void Page_Load(object sender, EventArgs e)
        {
            // The question-area markup is built only on the first request, using SectionPosition
            // as it is at Page_Load time; if the hidden field is still unset, the span id comes
            // out as spnQuestionNum0.
            if (IsPostBack == false)
            {
                loadScript();
            }
        }

        #endregion

        #region ITermanCaptureView Members

        public void SetPresenter(TermanCaptureTasksPresenter objPresenter)
        {
            // The presenter is stored before InitializeView is called, so the presenter can
            // already use this view's members during initialization.
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }

        public void LoadControl()
        {
            _controlObjPresenter.BindTermanCapture_Task10();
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
                // Runs only when a handler is subscribed; otherwise the click does nothing. It
                // reloads the capture page with the PersonProcessID and EXAMID taken from the
                // current request.
                Response.Redirect("TermanCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }

        #region ** Events **

        public event UnlockSectionHandler UnlockSection;

        #endregion

        public bool ShowUnlockSectionButton
        {
            set { btnUnlock.Visible = value; }
        }

        public void QuestionsAnswersTerman(object data)
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
        }

        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers_Task10();
        }

        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswersTask10();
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
            // The stored text is turned back into a number by UIUtils.ParseInt, with 0 passed as
            // the fallback.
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
            // Maps section position to an answer count: 1→4, 2→3, 4→5, 7→4, 9→5, and every other
            // position (for example 3) →2. The initial 1 is always overwritten.
            get
            {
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
            // ITermanCaptureView.
            get { return ((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.ITermanCaptureView)Page).ExamID; }
        }

        public int LanguageID
        {
            get { return ((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.ITermanCaptureView)Page).LanguageID; }
        }



        #endregion

        #region *** Support Methods ***
        /// <summary>
        /// Returns three posted values for one question. The hidden field key uses SectionID, while
        /// the text keys use SectionPosition, and both text keys are identical, so answers[1]
        /// equals answers[2]. For example, SectionID 12, position 3 and questionPos "5" read
        /// hdnanswer12_5 and answer3_5. An empty or missing hidden value blanks all three entries,
        /// so callers never get null.
        /// </summary>
        public string[] GetValueAnswer(string questionPos)
        {
            string[] answers = new string[3];
            String requestValue = "hdnanswer" + SectionID.ToString() + "_";
            String nameTextBox = "answer" + SectionPosition.ToString() + "_";
            String hiddenFieldName = "answer" + SectionPosition.ToString() + "_";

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
        /// Same as GetValueAnswer, but it reads the second-answer fields with the B prefixes.
        /// </summary>
        public string[] GetValueAnswerB(string questionPos)
        {
            string[] answers = new string[3];
            String requestValue = "hdnanswerB" + SectionID.ToString() + "_";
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
        /// Maps letters "A" to "E" to 1 to 5. Lowercase letters, any other text and null all fall
        /// to the default and return -1.
        /// </summary>
        public int GetRespValueAnswer(string letter)
        {
            int numberRight;
            switch (letter)
            {
                case "A":
                    numberRight = 1;
                    break;
                case "B":
                    numberRight = 2;
                    break;
                case "C":
                    numberRight = 3;
                    break;
                case "D":
                    numberRight = 4;
                    break;
                case "E":
                    numberRight = 5;
                    break;
                default:
                    numberRight = -1;

                    break;
            }
            return numberRight;
        }

        private void loadScript()
        {
            // Writes a one-row table holding an empty span whose id ends with the section
            // position, for example spnQuestionNum2 for position 2.
            StringBuilder sb = new StringBuilder(1024);
            sb.AppendLine("<table class=" + '"' + "regular-label" + '"' + ">");

            sb.AppendLine("<tr>");
            sb.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + SectionPosition.ToString() + '"' + "> </span></td>");
            sb.AppendLine("</tr>");

            sb.AppendLine("</table>");
            ltlQuestionArea.Text = sb.ToString();
            
        }
        #endregion       
              
        public string KeyCode
        {
            get { return ((ITermanCaptureView)Page).KeyCode; }
        }
    }
}

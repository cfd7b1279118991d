/*
 * Implements one Terman capture section as a user control behind ITermanCaptureTasksView. A
 * TermanCaptureTasksPresenter is attached through SetPresenter, which initializes the view. That
 * must happen before LoadControl, SaveAnswers or CountAnswers, which all forward to the
 * presenter's task-5 methods. The presenter pushes answer data into a DataList and reads posted
 * answers back through GetValueAnswer. Section position and ID live in hidden fields so they
 * survive postbacks. Exam, language and key code come from the hosting page, which must implement
 * ITermanCaptureView.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace ZalviTor.CustomControls
{
    public partial class TermanCaptureTask5 : UserControl, ITermanCaptureTasksView
    {
        #region Class Variables
        private int _numberOfQuestions;
        /// <summary>
        /// Set only by SetPresenter; every forwarding method below dereferences it.
        /// </summary>
        private TermanCaptureTasksPresenter _controlObjPresenter;
        #endregion Class Variables

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Built only on the first request; the literal keeps its text across postbacks
                // through view state.
                loadScript();
            }
        }
        #endregion Page Events

        #region Public Methods
        public void SetPresenter(TermanCaptureTasksPresenter objPresenter)
        {
            this._controlObjPresenter = objPresenter;
            this._controlObjPresenter.InitializeView();
        }

        public void LoadControl()
        {
            // Binding goes through the presenter, which calls back into QuestionsAnswersTerman.
            this._controlObjPresenter.BindTermanCapture();
        }
        #endregion Public Methods

        #region Control Events
        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            if (UnlockSection != null)
            {
                UnlockSection();
                // Returns to the capture page with the current PersonProcessID and EXAMID.
                // Response.Redirect ends the response, so nothing after it runs.
                Response.Redirect("TermanCapture.aspx?PersonProcessID="+Request["PersonProcessID"]+"&EXAMID="+Request["EXAMID"]);
            }
        }
        #endregion Control Events

        #region Interface Implementation
        public event UnlockSectionHandler UnlockSection;

        public bool ShowUnlockSectionButton
        {
            set { btnUnlock.Visible = value; }
        }

        public void QuestionsAnswersTerman(Object data)
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
        }

        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers_Task5();
        }

        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswersTask5();
        }

        public string SectionTitle
        {
            set { String sectionTitle = value; }
        }

        public string SectionShortInstructions
        {
            set { this.lblShortInstruct.Text = value; }
        }

        public string SectionLongInstructions
        {
            set { String LongInstructions = value; }
        }

        public int SectionPosition
        {
            // Hidden field value; missing or non-numeric text reads as 0.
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
                int maxAnswer = 1;

                // Positions 1 and 7 give 4, position 2 gives 3, positions 4 and 9 give 5, and any
                // other position, such as 3 or 0, gives 2.
                switch (SectionPosition)
                {
                    case 1:
                        maxAnswer = 4;
                        break;

                    case 2:
                        maxAnswer = 3;
                        break;

                    case 4:
                        maxAnswer = 5;
                        break;

                    case 7:
                        maxAnswer = 4;
                        break;

                    case 9:
                        maxAnswer = 5;
                        break;

                    default:
                        maxAnswer = 2;
                        break;
                }
                return maxAnswer;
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

        #endregion Interface Implementation

        private void loadScript()
        {
            StringBuilder sb = new StringBuilder(1024);

            sb.AppendLine(@"<table class=""regular-label"">");
            sb.AppendLine("<tr>");
            // Uses SectionPosition as it stands when this control's Page_Load runs; an unset field
            // produces the id spnQuestionNum0.
            sb.AppendLine("<td><span id=\"spnQuestionNum" + SectionPosition.ToString() + "\"> </span></td>");
            sb.AppendLine("</tr>");
            sb.AppendLine("</table>");

            ltlQuestionArea.Text = sb.ToString();
        }

        public long ExamID
        {
            // Casts the hosting page; a page that does not implement ITermanCaptureView makes this
            // throw InvalidCastException.
            get { return ((ITermanCaptureView)this.Page).ExamID; }
        }

        public int LanguageID
        {
            get { return ((ITermanCaptureView)this.Page).LanguageID; }
        }

        public string KeyCode
        {
            get { return ((ITermanCaptureView)this.Page).KeyCode; }
        }

        public string[] GetValueAnswer(string questionPos)
        {
            string[] answerValue = new string[2] { "", "" };
            // Two form fields are read per question. For example, with SectionID 12,
            // SectionPosition 5 and questionPos "3", they are hdnanswer12_3 and answer5_3. An
            // empty hidden field clears both entries, even if an option was posted.
            string hdnAnsName = "hdnanswer" + SectionID.ToString() + "_";
            string optName = "answer" + SectionPosition.ToString() + "_";

            answerValue[0] = Request[hdnAnsName + questionPos];
            answerValue[1] = Request[optName + questionPos];

            // Si no hay respuesta seleccionada, la respuesta del candidato se deja vacía
            if (string.IsNullOrEmpty(answerValue[0]))
            {
                answerValue[0] = "";  //respuesta del candidato
                answerValue[1] = "";  //id respuesta
            }

            return answerValue;
        }

        public string[] GetValueAnswerB(string questionPos)
        {
            return new string[2];
        }

        public int GetRespValueAnswer(string letter)
        {
            return -1;
        }
    }
}

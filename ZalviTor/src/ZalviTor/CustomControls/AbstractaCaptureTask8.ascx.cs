/*
 * A user control that shows and collects one section of a multiple-choice capture page and works
 * through an AbstractaCaptureTasksPresenter handed in by its host. On first load it writes a fixed
 * table of empty spans whose ids carry the section position. After SetPresenter, LoadControl asks
 * the presenter to bind, and saving goes through the presenter as well. Through the view interface
 * the control exposes the section position and id, kept in hidden fields so they survive
 * postbacks, readers for the posted answer fields, a letter-to-number mapping, and the exam and
 * language ids taken from the hosting page.
 */
namespace ZalviTor.CustomControls
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using DORBETRA.Olympus.Views.Interview.Interfaces;
    using DORBETRA.Olympus.Presenters.Interview;
    using System.Text;
    using DORBETRA.Olympus.Presenters.ProcessTracking;
    using DORBETRA.Olympus.Application.Utils;
    using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
    
    /// <summary>
    ///		Summary description for AbstractaCaptureTask8.
    /// </summary>
    public partial class AbstractaCaptureTask8 : UserControl, DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IAbstractaCaptureTasksView
    {
        private int _numberOfQuestions;
        /// <summary>
        /// Null until SetPresenter runs, so LoadControl, SaveAnswers and CountAnswers throw
        /// NullReferenceException if they are called before it.
        /// </summary>
        private AbstractaCaptureTasksPresenter _controlObjPresenter;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Built only on first load. On postbacks the literal keeps its text through view
            // state.
            if ( !IsPostBack )
            {
                loadScript();
            }
        }

        /// <summary>
        /// Stores the presenter and then calls InitializeView on it, so the host calls this before
        /// LoadControl or any save.
        /// </summary>
        public void SetPresenter( AbstractaCaptureTasksPresenter objPresenter )
        {
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }

        /// <summary>
        /// Delegates the binding to the presenter; the data it produces is displayed through
        /// QuestionsAnswersAbstracta.
        /// </summary>
        public void LoadControl()
        {
            _controlObjPresenter.BindAbstractaCapture_Task8();
        }

        /// <summary>
        /// The button saves through the same SaveAnswers that the host can call directly.
        /// </summary>
        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }

        #region Implementación de IAbstractaCaptureView

        /// <summary>
        /// Backing delegate for UnlockSection; it stays null while no handler is attached, which is
        /// what btnUnlock_Click checks.
        /// </summary>
        private UnlockSectionHandler unlockSectionHandler;
        /// <summary>
        /// Lock-free add and remove: if another thread changes the field between the read and the
        /// CompareExchange, the loop retries with the new value.
        /// </summary>
        public event UnlockSectionHandler UnlockSection
        {
        	add
        	{
                UnlockSectionHandler oldEventHandler, changedEventHandler;

                do
                {
                    oldEventHandler = unlockSectionHandler;
                    // Delegate.Combine returns value itself when oldEventHandler is null, so the
                    // first subscriber needs no special case.
                    UnlockSectionHandler combinedEventHandler = (UnlockSectionHandler)Delegate.Combine(oldEventHandler, value);
                    changedEventHandler = System.Threading.Interlocked.CompareExchange(ref unlockSectionHandler, combinedEventHandler, oldEventHandler);
                }
                while (changedEventHandler != oldEventHandler);
        	}
        	remove
        	{
                UnlockSectionHandler oldEventHandler, changedEventHandler;
                do
                {
                    oldEventHandler = unlockSectionHandler;
                    // Delegate.Remove drops the last matching entry and returns the list unchanged
                    // when value is not in it; removing the only handler gives null.
                    UnlockSectionHandler combinedEventHandler = (UnlockSectionHandler)Delegate.Remove(oldEventHandler, value);
                    changedEventHandler = System.Threading.Interlocked.CompareExchange(ref unlockSectionHandler, combinedEventHandler, oldEventHandler);
                }
                while (changedEventHandler != oldEventHandler);
        	}
        }

        protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
        {
            // Redirects only when a handler is attached, back to the capture page with the same
            // PersonProcessID and EXAMID. Response.Redirect ends the current response.
            if (unlockSectionHandler != null)
            {
                unlockSectionHandler();
                Response.Redirect("AbstractaCapture.aspx?PersonProcessID=" + Request["PersonProcessID"] + "&EXAMID=" + Request["EXAMID"]);
            }
        }

        /// <summary>
        /// Write-only, because the view only needs to show or hide the unlock button.
        /// </summary>
        public bool ShowUnlockSectionButton { set { btnUnlock.Visible = value; } }

        /// <summary>
        /// Accepts any object that the DataList can use as a data source and binds it at once.
        /// </summary>
        public void QuestionsAnswersAbstracta( object data )
        {
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
        }
        public void SaveAnswers()
        {
            _controlObjPresenter.SaveAnswers_Task8();
        }
        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswers_Task8();
        }

        #endregion

        #region Implementation of IAbstractaCaptureSection
        
        public string SectionTitle {
            set {
            }
        }
        
        public string SectionShortInstructions {
            set { 
                lblShortInstruct.Text = value; 
            }
        }

        public string SectionLongInstructions {
            set { 
            }
        }
        
        public int SectionPosition {
            get {
                // The hidden field is posted back with the form, so the position set on first load
                // is still there on later requests.
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
            }
            set {
                hdnSectionPos.Value = value.ToString();
            }
        }

        public int SectionID
        {
            // Kept in a hidden field like SectionPosition, so it is available again on postback.
            get { return UIUtils.ParseInt(hdnSectionID.Value, 0); }
            set { hdnSectionID.Value = value.ToString(); }
        }

        public int MaxAnswer
        {
            get
            {
                int maxAnswer = 1;
                // Answer limit by section position, for example position 4 gives 5 and position 3
                // gives the default 2. The initial 1 is always overwritten.
                switch (this.SectionPosition)
                {
                    case 1: maxAnswer = 4;
                        break;
                    case 2: maxAnswer = 3;
                        break;
                    case 4: maxAnswer = 5;
                        break;
                    case 7: maxAnswer = 4;
                        break;
                    case 9: maxAnswer = 5;
                        break;
                    default: maxAnswer = 2;
                        break;
                }
                return maxAnswer;
            }
        }
       
        #endregion

        #region Implementation of IAbstractaCaptureTasksControl

        /// <summary>
        /// A plain field with no view state, so the value lasts only for the current request.
        /// </summary>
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
        /// Exposes the control's IsPostBack so the presenter can tell a first load from a postback.
        /// </summary>
        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        public long ExamID
        {
            // Page must implement IAbstractaCaptureView, or the cast throws InvalidCastException.
            get { return ((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IAbstractaCaptureView)Page).ExamID; }
        }

        public int LanguageID
        {
            // Uses the same cast to IAbstractaCaptureView as ExamID, with the same
            // InvalidCastException if the page does not implement it.
            get{ return ((DORBETRA.Olympus.Views.ProcessTracking.Interfaces.IAbstractaCaptureView)Page).LanguageID; }
        }

        public string[] GetValueAnswer(string questionPos)
        {
            String response = "";
            String subtest = "";
            String letter = "";

            // values[0] holds the hidden answer field, and values[1] and values[2] hold the
            // visible answer field.
            string[] values = new string[3];

            // With SectionPosition 3 and questionPos "5", this reads "hdnanswer3_5" into values[0]
            // and "answer3_5" into both values[1] and values[2].
            response = "hdnanswer" + this.SectionPosition.ToString() + "_";
            subtest = "answer" + this.SectionPosition.ToString() + "_";
            letter = "answer" + this.SectionPosition.ToString() + "_";

            // HttpRequest's indexer searches the query string, form, cookies and server variables
            // and returns null when the key is absent.
            values[0] = Request[response + questionPos];
            values[1] = Request[subtest + questionPos];
            values[2] = Request[letter + questionPos];

            // An empty or absent hidden field counts as unanswered, and all three values become ""
            // whatever the other fields hold.
            if (string.IsNullOrEmpty(values[0]))
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }

            return values;
        }
        /// <summary>
        /// Same as GetValueAnswer, but reads the fields prefixed with "B".
        /// </summary>
        public string[] GetValueAnswerB(string questionPos)
        {
            String response = "";
            String subtest = "";
            String letter = "";

            string[] values = new string[3];

            // With SectionPosition 3 and questionPos "5", these keys become "hdnanswerB3_5" and
            // "answerB3_5".
            response = "hdnanswerB" + this.SectionPosition.ToString() + "_";
            subtest = "answerB" + this.SectionPosition.ToString() + "_";
            letter = "answerB" + this.SectionPosition.ToString() + "_";

            values[0] = Request[response + questionPos];
            values[1] = Request[subtest + questionPos];
            values[2] = Request[letter + questionPos];

            // As in GetValueAnswer, an empty hidden field blanks all three values.
            if (string.IsNullOrEmpty(values[0]))
            {
                values[0] = "";
                values[1] = "";
                values[2] = "";
            }

            return values;
        }
        /// <summary>
        /// Only uppercase "A" to "E" map to 1 to 5; anything else, including lowercase or null,
        /// gives -1.
        /// </summary>
        public int GetRespValueAnswer(string letter)
        {
            switch (letter)
            {
                case "A":
                    return 1;
                case "B":
                    return 2;
                case "C":
                    return 3;
                case "D":
                    return 4;
                case "E":
                    return 5;
                default:
                    return -1;
            }
        }
        public string Cuadernillo
        {
            // The getter returns the prefixed text: setting "2" reads back "Cuadernillo 2".
            set { LblC.Text = "Cuadernillo " + value; }
            get { return LblC.Text; }
        }
        #endregion

        #region Auxiliar Methods

        /// <summary>
        /// Span ids end with SectionPosition so several sections can share one page. They use
        /// whatever hdnSectionPos holds when the first load runs.
        /// </summary>
        private void loadScript()
        {
            // Populate Squares
            StringBuilder sbTable = new StringBuilder(1024);

            // Adding the char '"' to a string inserts a literal double quote, so this line writes
            // <table class="regular-label" width="500px" >.
            sbTable.AppendLine("<table class=" + '"' + "regular-label" + '"' + " width=" + '"' + "500px" + '"' + " >");
            sbTable.AppendLine("<tr>");
            // With SectionPosition 2 the span id is "spnQuestionNum2"; the span holds only a space
            // and no content from the server.
            sbTable.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + this.SectionPosition.ToString() + '"' + "> </span></td>");
            sbTable.AppendLine("</tr>");
            sbTable.AppendLine("<tr>");
            // Answer spans are numbered 1 to 5 and then suffixed with the position, for example
            // "lnkAnswer1_2" to "lnkAnswer5_2" when the position is 2.
            sbTable.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + " ><span id=" + '"' + "lnkAnswer1_" + this.SectionPosition.ToString() + '"' + " ></span></td>");
            sbTable.AppendLine("</tr>");
            sbTable.AppendLine("<tr>");
            sbTable.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer2_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            sbTable.AppendLine("</tr>");
            sbTable.AppendLine("<tr>");
            sbTable.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer3_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            sbTable.AppendLine("</tr>");
            sbTable.AppendLine("<tr>");
            sbTable.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer4_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            sbTable.AppendLine("</tr>");
            sbTable.AppendLine("<tr>");
            sbTable.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer5_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            sbTable.AppendLine("</tr>");
            sbTable.AppendLine("<tr>");
            // An extra empty span follows the five answer spans, with the id "ImageResp_2" when
            // the position is 2.
            sbTable.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "ImageResp_" + this.SectionPosition.ToString() + '"' + "></span></td>");
            sbTable.AppendLine("</tr>");
            sbTable.AppendLine("</table>");
            // The literal is set only from Page_Load on the first load; later postbacks keep this
            // markup through view state.
            ltlQuestionArea.Text = sbTable.ToString();
        }

        #endregion

        public string[][] GetSquareValues()
        {
            throw new NotSupportedException();
        }

        public string[] GetValueAnswer(string questionPos, string answerPos, int nanswers)
        {
            throw new NotSupportedException();
        }
    }
}

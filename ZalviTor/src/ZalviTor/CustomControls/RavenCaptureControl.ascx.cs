/*
 * Renders a section of questions as a user control that a presenter drives through
 * IRavenCaptureTasksView. SetPresenter records the person process ID and then initializes the
 * view, after which LoadControl asks the presenter to bind the questions into the DataList. The
 * save button posts back and passes false to SaveAnswers. Answers are read from form fields named
 * by section position, and the capture time comes from a text box with a masked edit extender.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Application.Utils;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace ZalviTor.CustomControls
{
    /// <summary>
    /// Class RavenCaptureControl.
    /// </summary>
    public partial class RavenCaptureControl : System.Web.UI.UserControl, IRavenCaptureTasksView
    {
        private const string SESSION_PROCESSID = "Session.PersonProcessID";
        private int _numberOfQuestions;
        /// <summary>
        /// Backs TestID, not SectionID; SectionID lives in hdnSectionID.
        /// </summary>
        private int _sectionid;
        /// <summary>
        /// Not persisted across requests, so SetPresenter has to set it again on each one.
        /// </summary>
        private int _personprocessid;

        private RavenCaptureTasksPresenter _controlObjPresenter;
        #region Events

        /// <summary>
        /// Method Page_Load
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Set Presenter
        /// </summary>
        /// <param name="objPresenter"></param>
        public void SetPresenter(RavenCaptureTasksPresenter objPresenter, int PersonProcessID)
        {
            _controlObjPresenter = objPresenter;
            // Assigned before InitializeView, so the ID is already in place when the presenter
            // initializes the view.
            this.PersonProcessID = PersonProcessID;
            _controlObjPresenter.InitializeView();
        }

        /// <summary>
        /// Mehtod LoadControl
        /// </summary>
        public void LoadControl()
        {
            _controlObjPresenter.BindRavenCapture();
        }

        /// <summary>
        /// btnSaveSection_Click
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            // Passes false as bFinish when saving from this button.
            SaveAnswers(false);
        }

        /// <summary>
        /// QuestionsAnswers.
        /// </summary>
        /// <param name="data">The data.</param>
        public void QuestionsAnswersRaven(object data)
        {
            // Binds any data source without a DataTable cast and registers no client scripts.
            dliAnswers.DataSource = data;
            dliAnswers.DataBind();
        }


        /// <summary>
        /// SaveAnswers
        /// </summary>
        public void SaveAnswers(bool bFinish)
        {
            _controlObjPresenter.SaveAnswers(bFinish);
        }

        /// <summary>
        /// Method CountAnswers
        /// </summary>
        /// <returns>.</returns>
        public int CountAnswers()
        {
            return _controlObjPresenter.CountAnswers();
        }

        #endregion

        #region Methods Inherited IRavenCapture

        /// <summary>
        /// SectionTitle set;
        /// </summary>
        public string SectionTitle
        {
            set
            {
                string tempsec = value;
            }
        }

        /// <summary>
        /// Short Instructions property
        /// </summary>
        public string SectionShortInstructions
        {
            set
            {
                lblShortInstruct.Text = value;
            }
        }

        /// <summary>
        /// Long Instruceitons property
        /// </summary>
        public string SectionLongInstructions
        {
            set
            {
                string tempsin = value;
            }
        }

        /// <summary>
        /// SectionPosition
        /// </summary>
        public int SectionPosition
        {
            get
            {
                return UIUtils.ParseInt(hdnSectionPos.Value, 0);
            }
            set
            {
                hdnSectionPos.Value = value.ToString();
            }
        }

        /// <summary>
        /// Property SectionID.
        /// </summary>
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
        /// Property MaxAnswer, by section position
        /// </summary>
        public int MaxAnswer
        {
            get
            {
                int maxAnswer = 1;
                // Position 6 allows 4 answers; every other position, including 0 from an empty
                // hidden field, allows 2.
                switch (SectionPosition)
                {
                    case 6: //7.........Remote Leadership
                        maxAnswer = 4;
                        break;
                    default:
                        maxAnswer = 2;
                        break;
                }
                return maxAnswer;
            }

        }

        /// <summary>
        /// Property NumberOfQuestions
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
        /// Property PageIsPostBack
        /// </summary>
        public bool PageIsPostBack
        {
            get
            {
                return (IsPostBack);
            }
        }

        /// <summary>
        /// Property ExamID
        /// </summary>
        public long ExamID
        {
            get
            {
                return ((IRavenCaptureView)(this.Page)).ExamID;
            }
        }

        /// <summary>
        /// Property LanguageID
        /// </summary>
        public int LanguageID
        {
            get
            {
                return ((IRavenCaptureView)this.Page).LanguageID;
            }
        }

        /// <summary>
        /// Method GetValueAnswer
        /// </summary>
        /// <param name="questionPos">.</param>
        /// <returns>.</returns>
        public string[] GetValueAnswer(string questionPos)
        {
            string[] result = new string[2];
            // Position 2 with questionPos "7" reads hdnanswer2_7 and answer2_7.
            string hdnname = "hdnanswer" + SectionPosition.ToString() + "_";
            string answername = "answer" + SectionPosition.ToString() + "_";
            // The order is reversed here: result[0] holds the visible answer field and result[1]
            // the hidden one, and the answer field alone decides whether both are blanked.
            result[1] = Request[hdnname + questionPos];
            result[0] = Request[answername + questionPos];

            if (String.IsNullOrEmpty(result[0]))
            {
                result[0] = "";
                result[1] = "";
            }
            return result;
        }

        /// <summary>
        /// Property SaveTime
        /// </summary>
        public string SaveTime
        {
            get
            {
                // Raw text of the time box; nothing in this property checks it against the mask.
                return txt_CaptTime.Text;
            }
            set
            {
                txt_CaptTime.Text = value;
            }
        }

        /// <summary>
        /// Property TestID
        /// </summary>
        public int TestID
        {
            get
            {
                return _sectionid;
            }
            set
            {
                _sectionid = value;
            }
        }

        /// <summary>
        /// Property PersonProcessID
        /// </summary>
        public int PersonProcessID
        {
            get
            {
                return _personprocessid;
            }
            set
            {
                _personprocessid = value;
            }
        }

        /// <summary>
        /// Property Has_Comp
        /// </summary>
        public bool Has_Comp
        {
            get
            {
                // The page must derive from BasePage, or this cast throws InvalidCastException.
                return (((BasePage)this.Page).ShowCompetences);
            }
        }

        /// <summary>
        /// Property KeyCode
        /// </summary>
        public string KeyCode
        {
            get
            {
                // Same IRavenCaptureView cast as ExamID and LanguageID; the page must implement
                // that interface.
                return ((IRavenCaptureView)this.Page).KeyCode;
            }
        }

        #endregion

    }
}

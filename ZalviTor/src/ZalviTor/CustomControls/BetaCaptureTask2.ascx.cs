/*
 * Acts as the view for BetaCaptureTasksPresenter for one capture section. After SetPresenter
 * attaches the presenter, LoadControl asks it to bind, question data arrives in
 * QuestionsAnswersBeta, and the save button routes to the presenter's SaveAnswers. Section
 * position and ID are kept in hidden fields, while ExamID, LanguageID and KeyCode are read from
 * the hosting page. GetValueAnswer reads one posted list value per question and supplies fixed
 * values for the first three questions when nothing was posted.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;

namespace ZalviTor.CustomControls
{
    public partial class BetaCaptureTask2 : System.Web.UI.UserControl, IBetaCaptureTasksView
    {
        #region Properties
        /// <summary>
        /// Kept only in this instance's memory, so it is not carried across postbacks.
        /// </summary>
        private int _numberOfQuestions;
        /// <summary>
        /// Assigned by SetPresenter; LoadControl, SaveAnswers and CountAnswers need it to be set
        /// first.
        /// </summary>
        private BetaCaptureTasksPresenter _controlObjPresenter;
        #endregion

        #region Page Life Cycle

        #region Page_Load
        /// <summary>
        /// Nothing happens on load; all content comes through the presenter and data binding.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        

        }
        #endregion
        #endregion

        #region Button Handler implementations
        #region btnLock_Click implementation implementation
        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            SaveAnswers();
        }
        #endregion

        #endregion
        
        #region IBetaCaptureTasksView Members

        #region Implementation of SetPresenter
        public void SetPresenter(BetaCaptureTasksPresenter objPresenter)
        {
            _controlObjPresenter = objPresenter;
            _controlObjPresenter.InitializeView();
        }
        #endregion

        /// <summary>
        /// Loads the control.
        /// </summary>
        public void LoadControl()
        {
            _controlObjPresenter.BindBetaCapture();            
        }
                
        public void QuestionsAnswersBeta(object data)
        {
            dliAnswers.DataSource = data;
            // Binds the data as given with no cast, so no DataTable is required and no letter
            // scripts are registered.
            dliAnswers.DataBind();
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
            // Calls the presenter's CountAnswers, not CountAnswersTask.
            return _controlObjPresenter.CountAnswers();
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
                // fallback for an empty or non-numeric value.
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
                return UIUtils.ParseInt(hdnSectionID.Value, 0);
            }
            set
            {               
                hdnSectionID.Value = value.ToString();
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
            // The hosting page must implement IBetaCaptureView, otherwise the cast throws
            // InvalidCastException.
            get { return ((IBetaCaptureView)Page).ExamID; }
        }   
        
        /// <summary>
        /// Gets the language ID.
        /// </summary>
        /// <value>The language ID.</value>
        public int LanguageID
        {
            // The page is cast through IBetaCaptureView to IBaseView, so both casts have to
            // succeed.
            get { return ((IBaseView)((IBetaCaptureView)Page)).LanguageID; }
        }
        #endregion
        #endregion


        public string[] GetValueAnswer(string questionPos)
        {
            string[] answers = new string[2];

            // Nombre Control
            string strControlLista = "answer" + this.SectionPosition.ToString() + "_";  // answer5_ 

            // Only the list field is read, named answer, then the position, an underscore and the
            // question (for example answer2_1 at position 2); there is no hidden-field value here.
            answers[0] = Request[strControlLista + questionPos];

            if (String.IsNullOrEmpty(answers[0]))
            {
                // With nothing posted, questions "1", "2" and "3" fall back to "1", "3" and "5" in
                // both entries; any other question gets "" in both, so neither entry is ever null.
                switch (questionPos)
                {
                    case "1":
                        answers[0] = "1";
                        answers[1] = "1";
                        break;
                    case "2":
                        answers[0] = "3";
                        answers[1] = "3";
                        break;
                    case "3":
                        answers[0] = "5";
                        answers[1] = "5";
                        break;
                    default:
                        answers[0] = "";
                        answers[1] = "";
                        break;
                }

            }
            else
            {
                // When a value was posted, both entries carry that same value.
                answers[1] = answers[0];
            }

            return answers;
        }

        /// <summary>
        /// get ID person
        /// </summary>
        public string KeyCode
        {
            // Read from the page through IBaseView, after a cast that requires IBetaCaptureView.
            get { return ((IBaseView)((IBetaCaptureView)Page)).KeyCode; }
        }
  
    }
}

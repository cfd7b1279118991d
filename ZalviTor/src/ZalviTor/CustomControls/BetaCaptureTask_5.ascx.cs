/*
 * A user control that presents one beta-capture section and passes its work to a
 * BetaCaptureTasksPresenter. The presenter arrives through SetPresenter, which must be called
 * before LoadControl, SaveAnswers or CountAnswers; until then the presenter field is null. Section
 * position and ID are kept in hidden fields so they survive postbacks. Exam, language and key
 * values are read from the host page, which must implement IBetaCaptureView or the cast throws.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DORBETRA.Olympus;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Application.Utils;



namespace ZalviTor.CustomControls
{
    public partial class BetaCaptureTask5 : System.Web.UI.UserControl, IBetaCaptureTasksView
    {
        /// <summary>
        /// Held only in an instance field, so the value is lost after each request unless it is set
        /// again.
        /// </summary>
        private int _numberOfQuestions = 0;
        private BetaCaptureTasksPresenter _controlObjPresenter;
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region IBetaCaptureTasksView

        /// <summary>
        /// The presenter's InitializeView runs as soon as the presenter is assigned.
        /// </summary>
        public void SetPresenter(BetaCaptureTasksPresenter objPresenter)
        {
            this._controlObjPresenter = objPresenter;
            this._controlObjPresenter.InitializeView();

        }

        public void LoadControl()
        {
            this._controlObjPresenter.BindBetaCapture();
        }

        #endregion

        protected void btnSaveSection_Click(object sender, EventArgs e)
        {
            this.SaveAnswers();
        }

        /// <summary>
        /// The setter discards its value, so this control shows no section title.
        /// </summary>
        public string SectionTitle
        {
            set {}
        }

        public string SectionShortInstructions
        {
            set{this.lblShortInstruct.Text= value;}
        }

        public string SectionLongInstructions
        {
            set {}
        }

        public int SectionPosition
        {
            // A missing or non-numeric hidden value becomes 0.
            get { return UIUtils.ParseInt(this.hdnSectionPos.Value, 0); }
            set {this.hdnSectionPos.Value=value.ToString();}
        }

        public int SectionID
        {
            get { return UIUtils.ParseInt(this.hdnSectionID.Value, 0); }
            set { this.hdnSectionID.Value = value.ToString(); }
        }

        public int NumberOfQuestions
        {
            get { return this._numberOfQuestions;}
            set { this._numberOfQuestions = value; }
        }

        public bool PageIsPostBack
        {
            get { return this.IsPostBack; }
        }

        public long ExamID
        {
            get { return ((IBetaCaptureView)this.Page).ExamID; }
        }

        public int LanguageID
        {
            get { return ((IBetaCaptureView)this.Page).LanguageID; }
        }

        /// <summary>
        /// Looks up the posted field "answer{SectionPosition}_{questionPos}"; for example, position
        /// 3 and questionPos "7" read "answer3_7". An empty or missing value returns {"I","1"}, and
        /// any other value returns {"D","2"}. The posted text itself is not returned.
        /// </summary>
        public String[] GetValueAnswer(String questionPos)
        {
            String[] value = new String[2];

            String keyAnswer = "answer" + this.SectionPosition.ToString() + "_";

            value[0] = this.Request[keyAnswer + questionPos];

            if (String.IsNullOrEmpty(value[0]))
            {
                value[0] = "I";
                value[1] = "1";
            }
            else
            {
                value[0] = "D";
                value[1] = "2";
            }

            return value;

        }

        public void QuestionsAnswersBeta(object data)
        {
            this.dliAnswers.DataSource = data;
            this.dliAnswers.DataBind();
        }

        public void SaveAnswers()
        {
            this._controlObjPresenter.SaveAnswers();
        }

        public int CountAnswers()
        {
            return this._controlObjPresenter.CountAnswers();
        }

        public string KeyCode
        {
            get { return ((IBetaCaptureView)this.Page).KeyCode; }
        }
    }
}

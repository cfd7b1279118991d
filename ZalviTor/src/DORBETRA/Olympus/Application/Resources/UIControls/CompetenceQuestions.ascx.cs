/*
 * Code-behind of a user control that edits the central questions of one competence, one key
 * element at a time, together with the complementary and additional questions that belong to a
 * chosen central question. It is the view for a QuestionsPresenter built on every Page_Load; the
 * presenter reads the view's properties and fills the dropdown and three grids through the bind
 * methods. Button clicks and grid commands are passed on as events to any attached handlers. The
 * chosen central question's id lives in a hidden field across postbacks, and zero means none is
 * chosen. LoadData needs the presenter that Page_Load creates, so it must run after Page_Load.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    /// <summary>
    /// Central questions of one competence, by key element, with their complementary and
    /// additional questions.
    /// </summary>
    public partial class CompetenceQuestions : System.Web.UI.UserControl, IQuestionsView
    {
        /// <summary>
        /// CurrentActionType returns these codes: 0 when no central question is loaded, 1 when one
        /// is being edited.
        /// </summary>
        private const int NEW_REGISTER = 0;
        private const int UPDATE_REGISTER = 1;

        private QuestionsPresenter objPresenter;

        #region EventHandlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter field is not kept across postbacks, so a new one is built for this
            // view on each request before any handler uses it.
            objPresenter = new QuestionsPresenter(this);
        }

        public void LoadData()
        {
            objPresenter.Initialize();
        }

        /// <summary>
        /// Empties the central question fields and the two lists that hang from it.
        /// </summary>
        public void ClearCentralControls()
        {
            CentralQuestionID = 0;
            txtLongQuestion.Text = string.Empty;
            txtShortQuestion.Text = string.Empty;
            txtComplementaryQuestion.Text = string.Empty;
            txtAdditionalQuestion.Text = string.Empty;
            // Binding null empties the complementary and additional grids, since they only list
            // children of a loaded central question.
            ComplementaryQuestionsBind(null);
            AdditionalQuestionsBind(null);
        }

        protected void btnSaveCentralQuestion_Click(object sender, EventArgs e)
        {
            if (SaveCentralQuestion != null)
            {
                SaveCentralQuestion();
                // Clearing after the save resets CentralQuestionID to 0, so the next central
                // question is saved as a new record.
                ClearCentralControls();
            }
        }

        protected void btnSaveComplementaryQuestion_Click(object sender, EventArgs e)
        {
            // A complementary question needs a parent. With no central question loaded (id 0), the
            // click does nothing and the typed text stays in the box.
            if (SaveComplementaryQuestion != null && CentralQuestionID > 0)
            {
                SaveComplementaryQuestion();
                txtComplementaryQuestion.Text = string.Empty;
            }
        }

        protected void btnSaveAdditionalQuestion_Click(object sender, EventArgs e)
        {
            if (SaveAdditionalQuestion != null && CentralQuestionID > 0)
            {
                SaveAdditionalQuestion();
                txtAdditionalQuestion.Text = string.Empty;
            }
        }

        protected void dtgCentralQuestions_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "ACTIVE_QUESTION":
                case "INACTIVE_QUESTION":
                    // The argument is "questionId|keyElementId".
                    if (ActiveQuestion != null)
                        ActiveQuestion(e.CommandArgument.ToString(), e.CommandName);
                    // ActiveQuestion gets the raw argument and the command name, so its handler
                    // can tell activation from deactivation.
                    break;
                case "EDIT_QUESTION":
                    // The argument is "questionId|keyElementId|long question|short question".
                    string[] values = e.CommandArgument.ToString().Split('|');
                    // The fields are read by position. Storing the id here makes CurrentActionType
                    // return 1 and lets the complementary and additional saves through.
                    CentralQuestionID = int.Parse(values[0]);
                    // The key element id must be one of the values bound by KeyElementsBind, or
                    // setting SelectedValue fails.
                    ddlKeyElements.SelectedValue = values[1];
                    txtLongQuestion.Text = values[2];
                    txtShortQuestion.Text = values[3];
                    // After the form is filled in, the two child lists are reloaded for the
                    // question that was just chosen.
                    if (SearchComplementaryQuestion != null)
                        SearchComplementaryQuestion(CentralQuestionID);
                    if (SearchAdditionalQuestion != null)
                        SearchAdditionalQuestion(CentralQuestionID);
                    break;
            }
        }

        protected void dtgComplementaryQuestions_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DELETE_QUESTION" && DeleteComplementaryQuestion != null)
                DeleteComplementaryQuestion(int.Parse(e.CommandArgument.ToString()));
        }

        protected void dtgAdditionalQuestions_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DELETE_QUESTION" && DeleteAdditionalQuestion != null)
                DeleteAdditionalQuestion(int.Parse(e.CommandArgument.ToString()));
        }

        #endregion

        #region IQuestionsView Members

        public int CompanyID
        {
            get { return ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID; }
        }

        public int CompanyIdCalculate
        {
            get { return ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyIdCalculate; }
        }

        public int SelectedCompanies
        {
            get
            {
                string company = ((BasePage)this.Page).SingleCompanySelected();
                // An empty result falls back to the user's own company: with "" the value is
                // CompanyID, and with "12" it is 12.
                return company.Length > 0 ? int.Parse(company) : CompanyID;
            }
        }

        public int CentralQuestionID
        {
            // An empty hidden field, as on the first load, reads as 0, which means no central
            // question is loaded.
            get { return hf_CentralQuestionID.Value.Length > 0 ? int.Parse(hf_CentralQuestionID.Value) : 0; }
            set { hf_CentralQuestionID.Value = value.ToString(); }
        }

        public int CompetenteID
        {
            // There is no check for an empty value here, so hf_CompetenceId must be set before
            // this property is read.
            get { return int.Parse(hf_CompetenceId.Value); }
            set { hf_CompetenceId.Value = value.ToString(); }
        }

        public string CompetenceName
        {
            get { return lbl_competence.Text; }
            set { lbl_competence.Text = value; }
        }

        public int KeyElementID
        {
            // With no item selected, for example when no key elements are bound, the value is 0.
            get { return ddlKeyElements.SelectedValue.Length > 0 ? int.Parse(ddlKeyElements.SelectedValue) : 0; }
        }

        public int CurrentActionType
        {
            // For example, after EDIT_QUESTION loads question 7, this returns 1; after
            // ClearCentralControls, it returns 0.
            get { return CentralQuestionID == 0 ? NEW_REGISTER : UPDATE_REGISTER; }
        }

        public string LongQuestion
        {
            get { return txtLongQuestion.Text; }
        }

        public string ShortQuestion
        {
            get { return txtShortQuestion.Text; }
        }

        public string AdditionalQuestion
        {
            get { return txtAdditionalQuestion.Text; }
        }

        public string ComplementaryQuestion
        {
            get { return txtComplementaryQuestion.Text; }
        }

        public void KeyElementsBind(Dictionary<string, string> data)
        {
            ddlKeyElements.DataSource = data;
            // "Key" and "Value" are the properties of each KeyValuePair. The key becomes the
            // posted value that KeyElementID parses.
            ddlKeyElements.DataValueField = "Key";
            ddlKeyElements.DataTextField = "Value";
            ddlKeyElements.DataBind();
        }

        public void CentralQuestionsBind(object data)
        {
            dtgCentralQuestions.DataSource = data;
            dtgCentralQuestions.DataBind();
        }

        public void ComplementaryQuestionsBind(object data)
        {
            dtgComplementaryQuestions.DataSource = data;
            dtgComplementaryQuestions.DataBind();
        }

        public void AdditionalQuestionsBind(object data)
        {
            dtgAdditionalQuestions.DataSource = data;
            dtgAdditionalQuestions.DataBind();
        }

        public event CentralQuestionActiveHandler ActiveQuestion;
        public event SaveCentralQuestion SaveCentralQuestion;
        public event ListComplementaryQuestion SearchComplementaryQuestion;
        public event SaveComplementaryQuestion SaveComplementaryQuestion;
        public event DeleteComplementaryQuestion DeleteComplementaryQuestion;
        public event ListAdditionalQuestion SearchAdditionalQuestion;
        public event SaveAdditionalQuestion SaveAdditionalQuestion;
        public event DeleteAdditionalQuestion DeleteAdditionalQuestion;

        #endregion
    }
}

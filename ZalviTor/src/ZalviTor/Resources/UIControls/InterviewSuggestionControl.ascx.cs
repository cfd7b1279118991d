/*
 * Edits the interview suggestions of one model: choose a suggestion type, type a description, save
 * it, or edit and delete the rows in the list. The presenter, created in Page_Load, handles the
 * three events that this control raises for save, delete and list refresh, reading ModelID,
 * SuggestionTypeID, Description and InterviewSuggestionID from the hidden fields and controls. An
 * ID of 0 marks a new suggestion, and ResetFields restores that state after a save or a type
 * change. Save and list actions are blocked when the company check fails.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace ZalviTor.Resources.UIControls
{
    public partial class InterviewSuggestionControl : System.Web.UI.UserControl, ISuggestion_InterviewView
    {
        private Suggestion_InterviewPresenter objPresenter;
     
        
        public event SaveSuggestionInterview SaveSuggeestionInterview;
        public event DeleteSuggestionInterview DeleteSuggestionInterview;
        public event UpdateListSuggestions UpdateListSuggestions;

        #region ISuggestionInterviewView Members


        public int ModelID
        {
            // Throws if the hidden field is empty or non-numeric, so the model ID must be set
            // before it is read.
            get { return int.Parse(hdnModelID.Value); }
            set {   hdnModelID.Value = value.ToString();       }
        }


        public int SuggestionTypeID
        {
            get { return int.Parse(ddlTypeSuggestion.SelectedValue); }
            set { ddlTypeSuggestion.SelectedValue = value.ToString(); }
        }

        public string Description
        {
            get { return txt_Description.Text; }
            set { txt_Description.Text = value; }
        }


        public int InterviewSuggestionID
        {
            get {
                // An empty hidden field reads as 0, which marks the suggestion as new.
                return (string.IsNullOrEmpty(hdnInterviewSuggestionID.Value)) ? 0 : int.Parse(hdnInterviewSuggestionID.Value);
            }
            set { hdnInterviewSuggestionID.Value = value.ToString(); }
        }

        /// <summary>
        /// The bound data must provide "tipo_consejo" for display text and "id_tipo_consejo" for
        /// the value.
        /// </summary>
        public void SuggestionTypeBind(object data)
        {
            ddlTypeSuggestion.DataSource = data;
            ddlTypeSuggestion.DataTextField = "tipo_consejo";
            ddlTypeSuggestion.DataValueField = "id_tipo_consejo";
            ddlTypeSuggestion.DataBind();

        }


     

        public void InterviewSuggestionsBind(object data)
        {
            dtgSuggestionList.DataSource = data;
            dtgSuggestionList.DataBind();

        }

        #endregion

        #region Events
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Permissions are applied again on every request, because button and grid state depend
            // on the company that is currently selected.
            objPresenter = new Suggestion_InterviewPresenter(this);
            PermisosCorporativo();
        }

        public void loadInterviewSuggestionControl()
        {
            // Needs Page_Load to have run first, since objPresenter is only created there.
            objPresenter.Initialize();
        }

        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
                Botones(true);
            else
                Botones(false);
            udpFavorites.Update();
        }

        private void Botones(bool valor)
        {
            btnSaveSuggestion.Enabled = valor;
            btnSaveSuggestion.Visible = valor;
            dtgSuggestionList.Enabled = valor;
        }

        protected void btnSaveSuggestion_Click(object sender, EventArgs e)
        {
            if (SaveSuggeestionInterview != null)
            {
                Description = txt_Description.Text;
                SaveSuggeestionInterview();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Registro Guardado');", true);
                // Clears the fields after saving so the next save starts as a new suggestion with
                // ID 0.
                ResetFields();                     
            }
        }

     
        protected void ddlTypeSuggestion_SelectedIndexChanged(object sender, EventArgs e)
        {          
            // Clears any edit in progress before asking the handler to reload the list for the new
            // type.
            ResetFields();
            if (UpdateListSuggestions != null)
                UpdateListSuggestions();
        }

       

        #endregion

        #region Private methods

        protected void dtgSuggestionList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DELETE_SUGGESTION")
            {
                if (DeleteSuggestionInterview != null)
                {
                    // The delete command's argument carries only the suggestion ID.
                    InterviewSuggestionID = int.Parse(e.CommandArgument.ToString());
                     DeleteSuggestionInterview();
                }           
            }

            if (e.CommandName == "EDIT_SUGGESTION")
            {
                // The edit command's argument is "ID|description"; for example "12|Revisar" sets
                // ID 12 and description "Revisar", and only the text up to a second pipe is kept.
                // Editing only fills the fields, and the change is stored on the next save.
                string[] arrDatos = e.CommandArgument.ToString().Split(char.Parse("|"));

                InterviewSuggestionID = int.Parse(arrDatos[0].ToString());
                Description = arrDatos[1].ToString();
            }
        }

        private void ResetFields()
        {
            Description = "";
            InterviewSuggestionID = 0;
        }

        public string CompaniesSession
        {
            get
            {
                return ((BasePage)this.Page).SingleCompanySelected();
            }
        }

        public int SelectedCompanies
        {
            // An empty session selection falls back to the current company's own ID.
            get { return (CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID); }
        }

        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                var currentCompany = ((BasePage)this.Page).CurrentCompanyConfiguration;
                // With the central corporate schema, only a corporative company working on itself
                // may edit; without it, every user may.
                if (currentCompany.SchemaCentralCorp)
                {
                    return (currentCompany.IsCorporative && currentCompany.CompanyID == SelectedCompanies) ? true : false;
                }
                return true;
            }
        }
        #endregion

       

    }
}

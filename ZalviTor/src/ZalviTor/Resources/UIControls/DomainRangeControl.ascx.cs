/*
 * A user control for managing domain ranges: a range dropdown, a description box, and a grid of
 * existing ranges. Hidden fields carry the range and model ids across postbacks. Page_Load creates
 * the presenter, then shows or hides editing based on the company the user has selected. Saving
 * checks new ranges against the grid for duplicates, raises SaveDomainRange and clears the form.
 * Grid commands either raise DeleteDomainRange or load a row into the form for editing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SecurityManager.Security;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Interfaces;

namespace ZalviTor.Resources.UIControls
{
    /// <summary>
    /// DomainRangeControl: Esta clase se encarga de controlar el formulario que representa la funcioinalidata de
    /// gestionar rangos de dominio. En esta se manejan los eventos para las operaciones de forma particular.
    /// </summary>
    public class DomainRangeControl : System.Web.UI.UserControl, IDomainRangeView
    {
        #region Properties

        #region Attributes
        private DomainRangePresenter ObjPresenter; 

        protected UpdatePanel udpFavorites;
        protected Label Label2;
        protected DropDownList ddl_rango;
        protected Label lbl_Description;
        protected TextBox txt_Description;
        protected RequiredFieldValidator rfvFolderName;
        protected GridView dtgDomainRange;
        protected ImageButton btnDomainRange;
        protected ImageButton btnCancelDomainRange;
        protected HiddenField hf_DomainRangeID;
        protected HiddenField hf_ModelID;
        protected ValidationSummary sumFavoritesSummaryValidation;
        #endregion

        #region Accesors
        public int ModelID
        {
            // Parses the hidden field directly, so it expects a number to have been stored there.
            // DomainRangeID, by contrast, maps an empty field to 0.
            get { return int.Parse(hf_ModelID.Value); }
            set { hf_ModelID.Value = value.ToString(); }
        }

        public string Name
        {
            get { return txt_Description.Text; }
            set { txt_Description.Text = value; }
        }

        public int DomainRangeID
        {
            // An empty field reads as 0, which btnDomainRange_Click treats as a new range.
            get { return string.IsNullOrEmpty(hf_DomainRangeID.Value) ? 0 : int.Parse(hf_DomainRangeID.Value); }
            set { hf_DomainRangeID.Value = value.ToString(); }
        }

        public int value
        {
            get { return int.Parse(ddl_rango.SelectedValue); }
            set { ddl_rango.SelectedValue = value.ToString(); }
        }
        public void DomainRangeBind(Object data)
        {
            dtgDomainRange.DataSource = data;
            dtgDomainRange.DataBind();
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
            get
            {
                // A non-empty session value is parsed as the company id. An empty one falls back
                // to the current company, so "" gives CurrentCompanyConfiguration.CompanyID.
                return this.CompaniesSession.Length > 0 ? int.Parse(this.CompaniesSession) : ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID;
            }
        }

        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // Under the central corporate schema, only a corporative company whose own id
                // equals the selected id can edit. For example, CompanyID 5 with "7" selected
                // gives false. Outside that schema, editing is always allowed.
                if (((BasePage)this.Page).CurrentCompanyConfiguration.SchemaCentralCorp)
                    return ((BasePage)this.Page).CurrentCompanyConfiguration.IsCorporative && ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID == this.SelectedCompanies;
                else
                    return true;
            }
        }
        #endregion
        #endregion

        #region Event implementation
        public event SaveDomainRange SaveDomainRange;

        public event DeleteDomainRange DeleteDomainRange;
        #endregion

        #region Event handling
        protected void Page_Load(object sender, EventArgs e)
        {
            ObjPresenter = new DomainRangePresenter(this, this.IsPostBack);
            PermisosCorporativo();
        }

        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
                Botones(true);
            else
                Botones(false);

            // Refreshes the update panel so the changed button and grid state reach the client.
            udpFavorites.Update();
        }

        /// <summary>
        /// Toggles the save button and the grid together. The cancel button is left as it is.
        /// </summary>
        private void Botones(bool valor)
        {
            btnDomainRange.Enabled = valor;
            btnDomainRange.Visible = valor;
            dtgDomainRange.Enabled = valor;
            
        }

        /// <summary>
        /// Relies on ObjPresenter, which is only set in Page_Load, so it must be called after that.
        /// </summary>
        public void loadControl()
        {
            ObjPresenter.GetDomainRangeList();
        }

        protected void btnDomainRange_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a handler is attached.
            if (SaveDomainRange != null)
            {
                //Valida que no Exista el Mismo Rango>>>>>
                bool exist = false;
                
                // The duplicate check runs only for new ranges (id 0). Edits skip it.
                if (DomainRangeID == 0)
                {
                    if (dtgDomainRange.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtgDomainRange.Rows.Count; i++)
                        {
                            Label dom = new Label();
                            dom = (Label)dtgDomainRange.Rows[i].FindControl("lbl_value");
                            // Compares the text of each row's lbl_value label with the selected
                            // value as strings, so "3" matches "3".
                            if (dom.Text == ddl_rango.SelectedValue)
                            {
                                exist = true;
                                break;
                            }
                        }
                    }
                }

                if (!exist) {
                    SaveDomainRange();
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Rango de Dominio Guardado');", true);
                    // Clears the description and resets the id to 0 so the next save counts as a
                    // new range. The dropdown keeps its selection.
                    ResetFields();
                }
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('No se puede agregar otro rango de dominio con el mismo rango');", true);

                   
            }
        }

        protected void dtgDomainRange_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DELETE_DOMAIN_RANGE")
            {
                if (DeleteDomainRange != null)
                {
                    // The id is stored before the event is raised, so the handler can read it
                    // through DomainRangeID.
                    DomainRangeID = int.Parse(e.CommandArgument.ToString());
                    DeleteDomainRange();
                }
            }
            if (e.CommandName == "EDIT_DOMAIN_RANGE")
            {
                // The argument is "id|name|value". For example, "12|Low|3" sets DomainRangeID 12,
                // Name "Low", and dropdown value 3.
                string[] Arg = e.CommandArgument.ToString().Split(new Char[] { '|' });
                DomainRangeID = int.Parse(Arg[0].ToString());
                Name = Arg[1];
                value = int.Parse(Arg[2]);
            }
        }

        private void ResetFields()
        {
            txt_Description.Text = "";
            DomainRangeID = 0;
        }
        #endregion
    }
}

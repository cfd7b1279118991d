/*
 * Edits the key elements tied to one competence ID. It is an ASP.NET user control that serves as
 * the view for KeyElementPresenterControl, which it creates on every load. Grid commands either
 * copy a row into the form fields or raise DeleteKeyElement. The save button raises SaveKeyElement
 * and then GetKeyElementsList, so the data work belongs to whoever subscribes to those events. The
 * control itself only holds state in hidden fields, a text box and a check box. On each load,
 * company settings read from the hosting BasePage decide whether saving and the grid are
 * available.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class KeyElements : System.Web.UI.UserControl, IKeyElementViewControl
    {
        /// <summary>
        /// Rebuilt in every Page_Load, so it exists before LoadData or any postback event handler
        /// runs in that request.
        /// </summary>
        private KeyElementPresenterControl objPresenter;
        #region EventHandlers

        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new KeyElementPresenterControl(this);
            // Runs on every request, postbacks included, so the button and grid state always
            // follows the current company selection.
            PermisosCorporativo();
        }

        // Valida los permisos para la tabla de usuarios corporativos
        private void PermisosCorporativo()
        {
            // True enables editing and false hides or disables it; EsUsuarioEmpresaSeleccionada
            // holds the rule that produces the flag.
            if (EsUsuarioEmpresaSeleccionada)
                Botones(true);
            else
                Botones(false);

            // Asks the update panel to re-render, so the changed button and grid state reaches the
            // browser during partial postbacks.
            udpFavorites.Update();
        }

        //Oculta/Muestra los Botones 
        private void Botones(bool valor)
        {
            // The save button is both disabled and hidden, while the grid below is only disabled,
            // so its rows stay on screen.
            btnSaveKeyElement.Enabled = valor;
            btnSaveKeyElement.Visible = valor;

            dtgKeyElementList.Enabled = valor;
           
        }
        #endregion

        #region IKeyElementViewControl Members
        public void LoadData()
        {
            // ResetFields runs after Initialize, so the form starts with an empty description and
            // KeyElement 0 whatever Initialize left in them.
            objPresenter.Initialize();
            ResetFields();
        }
        #endregion

        #region Events

        protected void btnSaveKeyElement_Click(object sender, EventArgs e)
        {
            // Does nothing without a SaveKeyElement subscriber. Otherwise it saves, reloads the
            // list, shows a browser alert registered so it also runs after a partial postback, and
            // clears the form so the next save does not carry the previous KeyElement.
            if (SaveKeyElement != null)
            {
                SaveKeyElement();
                GetKeyElementsList();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Elemento Clave Guardado');", true);
                ResetFields();
            }
        }

        protected void dtgKeyElementList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // DELETE_KEY_ELEMENT expects the argument to be only the numeric ID; anything else
            // makes int.Parse throw.
            if (e.CommandName == "DELETE_KEY_ELEMENT")
            {
                if (DeleteKeyElement != null)
                {
                    KeyElement = int.Parse(e.CommandArgument.ToString());
                    DeleteKeyElement();
                }
            }
            // EDIT_KEY_ELEMENT expects id|description|active. For example, "7|Liderazgo|1" gives
            // KeyElement 7, Description "Liderazgo" and Active true, and any third part other than
            // "1" means inactive. No save is raised here; the values only fill the form.
            if (e.CommandName == "EDIT_KEY_ELEMENT")
            {
                string[] idDescriptionActive = e.CommandArgument.ToString().Split('|');
                this.KeyElement = int.Parse(idDescriptionActive[0].ToString());
                this.Description = idDescriptionActive[1].ToString();
                this.Active = idDescriptionActive[2].ToString().Equals("1") ? true : false;
            }
        }

        protected void dtgKeyElementList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Header and footer rows are skipped, and the status image is looked up in the
                // first cell only.
                ImageButton ImgStatus = (ImageButton)e.Row.Cells[0].FindControl("ImgStatus");
                if (ImgStatus != null)
                {
                    // bit_activo is parsed from its string form, so it must render as True or
                    // False. Active rows also get a confirm prompt, and answering Cancel stops the
                    // click from posting back; inactive rows get none.
                    if (bool.Parse(DataBinder.Eval(e.Row.DataItem, ("bit_activo").ToString()).ToString()))
                    {
                        ImgStatus.ImageUrl = "~/Resources/CSS/images/icon-accept-active.png";
                        ImgStatus.Attributes.Add("onclick", "return confirm('¿Desea desactivar el elementos clave?')");
                        ImgStatus.ToolTip = "Desactivar";
                    }
                    else
                    {
                        ImgStatus.ImageUrl = "~/Resources/CSS/images/icon-accept-inactive.png";
                        ImgStatus.ToolTip = "Activar";
                    }
                }
            }
        }

        private void ResetFields()
        {
            txt_Description.Text = "";
            // Writes "0" into the hidden field, which keeps the KeyElement getter parseable.
            this.KeyElement = 0;
        }

        #endregion

        #region IKeyElementView Members
        public int CompanyID
        {
            get
            {
                // Throws InvalidCastException if the hosting page does not derive from BasePage;
                // every company property below has the same requirement.
                return ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyID;
            }
        }

        public int CompanyIdCalculate
        {
            get
            {
                return ((BasePage)this.Page).CurrentCompanyConfiguration.CompanyIdCalculate;
            }
        }
        public int CompetenteID
        {
            get
            {
                // int.Parse throws if the hidden field is empty or not numeric, so this must be
                // set before it is read; KeyElement behaves the same way.
                return int.Parse(hf_CompetenceId.Value);
            }
            set
            {
                hf_CompetenceId.Value = value.ToString();
            }
        }

        public string CompetenceName
        {
            get
            {
                return lbl_competence.Text;
            }
            set
            {
                lbl_competence.Text = value;
            }
        }

        public int KeyElement
        {
            get
            {
                return int.Parse(hf_KeyElementID.Value);
            }
            set
            {
                hf_KeyElementID.Value = value.ToString();
            }
        }

        public bool Active
        {
            get
            {
                return cbActivo.Checked;
            }
            set
            {
                cbActivo.Checked = value;
            }
        }
        public string Description
        {
            get
            {
                return txt_Description.Text;
            }
            set
            {
                txt_Description.Text = value;
            }
        }

        public void KeyElementsBind(object data)
        {
            dtgKeyElementList.DataSource = data;
            dtgKeyElementList.DataBind();
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Empresa activa en la session
        /// </summary>
        public string CompaniesSession
        {
            get { return ((BasePage)this.Page).SingleCompanySelected(); }
        }

        /// <summary>
        /// Empresa seleccionada por el usuario
        /// </summary>
        public int SelectedCompanies
        {
            // A non-empty session value wins and must be numeric; an empty one falls back to
            // CompanyID.
            get { return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : CompanyID; }
        }

        /// <summary>
        /// Valida si el usuario tiene asignado SchemaCentral para acceso a usuarios corporativos
        /// </summary>
        public Boolean EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // Access is restricted only when SchemaCentralCorp is on: then the company must be
                // corporative and the selected company must be its own. Example: corporative
                // CompanyID 10 with session "12" gives false, while an empty session gives 10 ==
                // 10 and so true.
                if (((BasePage)this.Page).CurrentCompanyConfiguration.SchemaCentralCorp)
                    return ((BasePage)this.Page).CurrentCompanyConfiguration.IsCorporative && CompanyID == SelectedCompanies ? true : false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Valida si la empresa en sesion es corporativo
        /// </summary>
        public Boolean EsCorporativo
        {
            get { return ((BasePage)this.Page).CurrentCompanyConfiguration.IsCorporative; }
        }

        #endregion


        #region Delegates

        /// <summary>
        /// Raised by the handlers above; subscribers must supply the saving, deleting and list
        /// reloading, since the control does none itself.
        /// </summary>
        public event SaveKeyElement SaveKeyElement;
        public event DeleteKeyElement DeleteKeyElement;
        public event GetKeyElementsList GetKeyElementsList;
        #endregion
    }
}

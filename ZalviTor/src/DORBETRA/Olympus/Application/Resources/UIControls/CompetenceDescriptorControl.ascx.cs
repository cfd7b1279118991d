/*
 * Runs an editor for the descriptor text of one competence, keyed by organizational level and
 * score range. Page_Load builds a new presenter on every request, passing this view and the
 * postback flag, and initializes it. The presenter fills the levels list and the descriptor grid
 * through OrganizationalsLevelsBind and GetDescriptorList. Saving does not persist anything here:
 * the save click raises SaveDescriptor for the hosting page to handle, then shows an alert and
 * clears the text. Under a central corporate schema, the save button and the grid are turned off
 * for users outside the selected corporate company.
 */
using System;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using AjaxControlToolkit;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class CompetenceDescriptorControl : UserControl, ICompetence_DescriptorView
    {
        #region Propiedades

        /// <summary>
        /// Assigned only in Page_Load, so ReloadCombo, LoadDescriptorInformation and the event
        /// handlers depend on Page_Load having run earlier in the same request.
        /// </summary>
        private Competence_DescriptorPresenter objPresenter;        

        #region JSProperties

        
        public int CompanyID { get { return ((BasePage)Page).CurrentCompanyConfiguration.CompanyID; } }

        public int CompanyIdCalculate { get { return ((BasePage)Page).CurrentCompanyConfiguration.CompanyIdCalculate; } }
    

        public int CompetenceId
        {
            // The hidden field carries the competence id across postbacks, and int.Parse throws if
            // it is still empty, so the setter must run before any read.
            get { return int.Parse(hdnCompetenceID.Value); }
            set { hdnCompetenceID.Value = value.ToString(); }
        }

        public int LevelID
        {
            get { return int.Parse(ddlLevels.SelectedValue); }
        }

        public int Range
        {
            get { return int.Parse(ddl_Range.SelectedValue); }
            set { ddl_Range.SelectedValue = value.ToString(); }
        }

        public string CompetenceName
        {
            set { lblCompetenceName.Text = value; }
        }

        public string Descriptor
        {
            get { return txt_range_3.Text; }
            set { txt_range_3.Text = value; }
        }

        #endregion


        public string TitleRange
        {
            get
            {
                string rango = "";
                // Maps the selected range to its display label, for example 4 gives "3.5 a 4"; any
                // value other than 3, 4 or 5 gives an empty string.
                switch (int.Parse(ddl_Range.SelectedValue))
                {
                    case 3: rango = "3";
                        break;
                    case 4: rango = "3.5 a 4";
                        break;
                    case 5: rango = "4.5 a 5";
                        break;
                }
                return rango;
            }
        }

        public bool allLevels { get { return cb_Todos.Checked; } }

        public void ReloadCombo()
        {
            objPresenter.GetOrganizationalsLevels();
        }



        public string CompaniesSession { get { return ((BasePage)Page).SingleCompanySelected(); } }
        /// <summary>
        /// A non-empty session selection such as "15" is parsed and used; an empty one falls back
        /// to the current CompanyID.
        /// </summary>
        public int SelectedCompanies { get { return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : CompanyID; } }
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // With a central corporate schema, editing is allowed only for a corporate company
                // whose id equals the selected company, for example company 10 with selection
                // "10"; without that schema it is always allowed.
                if (((BasePage)Page).CurrentCompanyConfiguration.SchemaCentralCorp) return ((BasePage)Page).CurrentCompanyConfiguration.IsCorporative && ((BasePage)Page).CurrentCompanyConfiguration.CompanyID == SelectedCompanies;
                else return true;
            }
        }
        public bool EsCorporativo { get { return ((BasePage)Page).CurrentCompanyConfiguration.IsCorporative; } }

        /// <summary>
        /// Set from EsCorporativo at the end of Page_Load, so it stays false if read before that
        /// point.
        /// </summary>
        public bool IsCorporative;
        #region Events

        /// <summary>
        /// Evento encargado de almacenar la información
        /// </summary>
        private SaveDescriptor saveDescriptor;

        /// <summary>
        /// The explicit accessors store handlers in the private delegate, which lets the save click
        /// test for subscribers and invoke them directly.
        /// </summary>
        public event SaveDescriptor SaveDescriptor { add { saveDescriptor += value; } remove { saveDescriptor -= value; } }

        #endregion

        #endregion

        #region Métodos

        public void LoadDescriptorInformation()
        {
            objPresenter.GetDescriptorList();
        }
        #endregion

        #region ObjectEvents

        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new Competence_DescriptorPresenter(this, IsPostBack);
            objPresenter.Initialize();
            PermisosCorporativo();
            IsCorporative = EsCorporativo;
        }

        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
                Botones(true);
            else
                Botones(false);
            // Refreshes the update panel so the changed button state reaches the browser on
            // asynchronous postbacks too.
            udpCompetenceDescriptor.Update();
        }
        /// <summary>
        /// Controla enabled y visible de los botones segun el valor de la variable pasada
        /// </summary>
        private void Botones(bool valor)
        {
            // Disabling the grid as well as hiding save also blocks the row edit command, which
            // would otherwise load a descriptor into the form.
            btnSave.Enabled = valor;
            btnSave.Visible = valor;
            dtgDescriptorList.Enabled = valor;
        }

        protected void dtgDescriptorList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "EDIT_DESCRIPTOR")
            {
                string[] values;
                // The argument is pipe-delimited; index 1 is the descriptor text and index 2 the
                // range, so "7|Text|4" loads "Text" at range 4.
                values = e.CommandArgument.ToString().Split('|');
                Descriptor = values[1].ToString();
                Range = int.Parse(values[2].ToString());
            }
        }

        protected void ddlLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            objPresenter.GetDescriptorList();
        }

        protected void btnSaveDescriptor_Click(object sender, EventArgs e)
        {
            // Stores the same range label that TitleRange computes in the hidden field before the
            // save handlers run.
            switch (int.Parse(ddl_Range.SelectedValue))
            {
                case 3:
                    hf_title_range.Value = "3";
                    break;
                case 4:
                    hf_title_range.Value = "3.5 a 4";
                    break;
                case 5:
                    hf_title_range.Value = "4.5 a 5";
                    break;
            }
            Range = int.Parse(ddl_Range.SelectedValue); 

            // The alert and the reset happen only when a handler is attached; with no subscriber
            // the click does nothing visible.
            if (saveDescriptor != null)
            {
                saveDescriptor();
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Descriptor Guardado');", true);
                ResetFields();
            }
        }

        protected void cb_Todos_CheckedChanged(object sender, EventArgs e)
        {            
            // Clears the text before the levels are reloaded, so a descriptor typed for the old
            // level list does not carry over.
            ResetFields();
            objPresenter.GetOrganizationalsLevels();
        }

        private void ResetFields()
        {
            Descriptor = "";
        }
        #endregion

        #region View Members

      
        public void GetDescriptorList(object data)
        {
            dtgDescriptorList.DataSource = data;
            dtgDescriptorList.DataBind();
        }

        /// <summary>
        /// The bound data must have "nombre" and "id_nivel_organizacional" columns; LevelID later
        /// parses the value column as an integer.
        /// </summary>
        public void OrganizationalsLevelsBind(DataTable data)
        {
            ddlLevels.DataSource = data;
            ddlLevels.DataTextField = "nombre";
            ddlLevels.DataValueField = "id_nivel_organizacional";
            ddlLevels.DataBind();
        }
        #endregion
    }
}

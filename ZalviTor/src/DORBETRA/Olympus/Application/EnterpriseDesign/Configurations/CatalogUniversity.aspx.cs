/*
 * Code-behind for a university catalog page that serves as the view of a presenter. Page_Load
 * builds a CatalogUniversityPresenter on every request. The page raises events for save, search,
 * paging, delete and the existence and relation checks, and the presenter sends data back through
 * the bind methods and view properties. The edited id, current page, row total and search filters
 * live in hidden fields between postbacks. A location picker switches between a country list and a
 * state list, and saving needs a chosen state.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign;
using DORBETRA.Olympus.Application.Utils;
using SecurityManager.Security;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Application.EnterpriseDesign.Configurations
{
    public partial class CatalogUniversity : BasePage, ICatalogUniversityView
    {
        #region Vars

        /// <summary>
        /// Page size passed to the presenter through MaxRowsByPage, 20 rows unless set otherwise.
        /// </summary>
        private int _maxRows = 20;
        private CatalogUniversityPresenter objPresenter;

        private ICompanyConfiguration objCurrentCompany;

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is rebuilt on every request, including postbacks, so it must exist
            // before any control event handler uses objPresenter.
            objPresenter = new CatalogUniversityPresenter(this, IsPostBack);
            objPresenter.Initialize();

            //this is for hide private checkbox if the company is not corporative
            if (!CurrentCompanyConfiguration.IsCorporative)
                cbPrivate.Style.Add("display", "none");


        }

        /// <summary>
        /// Resets to page 1 so that new filter results start from their first page rather than the
        /// previously viewed one.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            CurrentPage = 1;

            SearchUniversity();
        }

        /// <summary>
        /// Runs the checks in order: a state must be chosen, a new record (id 0) must not duplicate
        /// an existing name, and the relation check must pass; only then is the record saved. The
        /// events are invoked directly, so each must have a subscriber or the call throws
        /// NullReferenceException.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            if (CurrentStateID != 0)
            {
                if (UniversityId == 0 && UniversityExist())
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Ya existe una universidad con el mismo nombre.');", true);
                    return;
                }

                if (UniversityUpdateRelation())
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('La universidad esta siendo utilizada por otra empresa.');", true);
                    return;
                }

                SaveUniversity();
   
                // Chooses the created or updated message from the hidden id as it stands after
                // SaveUniversity: empty or "0" means created.
                if (hdnUniversityID.Value == string.Empty || hdnUniversityID.Value == "0")
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Universidad creada satisfactoriamente.');", true);
                else ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Universidad actualizada satisfactoriamente.');", true);

                // Clear runs before the search, so the form is reset to the country list while the
                // grid refreshes with the saved row.
                Clear();

                SearchUniversity();

            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Seleccione un estado para la universidad correspondiente');", true);

            }

        }

        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            Clear();
        }


        /// <summary>
        /// Re-queries only when the chosen page differs from the stored one, which avoids a search
        /// when the same page is picked again.
        /// </summary>
        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPage != int.Parse(ddlSelectedPage.SelectedValue))
            {
                CurrentPage = int.Parse(ddlSelectedPage.SelectedValue);
                SearchByPage();
            }
        }

        protected void OnCommand(object sender, CommandEventArgs e)
        {
            // Command arguments are pipe-separated; only EDIT and DELETE read the parts, and EDIT
            // needs at least six of them.
            string[] args = e.CommandArgument.ToString().Split('|');

            switch (e.CommandName)
            {
                // Stops at page 1; otherwise it loads the previous page and then syncs the pager
                // dropdown and refreshes its update panel.
                case "BACK_PAGE":
                    if (CurrentPage == 1)
                        return;

                    CurrentPage--;

                    SearchByPage();

                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    upUniversity.Update();
                    break;

                case "NEXT_PAGE":
                    // The last page equals the pager's item count, so the pager items must map
                    // one-to-one to page numbers.
                    if (CurrentPage == ddlSelectedPage.Items.Count)
                        return;

                    CurrentPage++;

                    SearchByPage();

                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    upUniversity.Update();
                    break;

                // Example argument "12|Name|True|ABC|1|5" gives id 12, the private box unchecked
                // because the third part is "True", acronym ABC and LocationPathIDs "1,5". The
                // state list is then shown and the presenter selects the stored state.
                case "EDIT":
                    UniversityId = Convert.ToInt32(args[0]);
                    UniversityName = args[1];
                    cbPrivate.Checked = (args[2].Equals("True")) ? false : true;                    
                    UniversityAcronym = args[3];              
                    LocationPathIDs = args[4] + "," + args[5];

                    ddlStates.Attributes.Add("style", "display: block");
                    ddlCountries.Attributes.Add("style", "display: none");
                    Label1.Text = "Estado";
                    objPresenter.SetCurrentState();
                    break;

                case "DELETE":
                    UniversityId = Convert.ToInt32(args[0]);
                    UniversityDelete();
                    break;              
            }
        }
        
       #endregion

        #region Methods

        /// <summary>
        /// Returns the form to a new, private record with no location; ResetControl sets
        /// CurrentStateID to 0, so the next save again needs a state.
        /// </summary>
        public void Clear()
        {
           cbPrivate.Checked = true;
           txtNombre.Text = string.Empty;
           hdnUniversityID.Value = string.Empty;
           UniversityId = 0;
           txtSiglas.Text = string.Empty;
           ResetControl();
        }

        /// <summary>
        /// Deletes only when no relation exists; either way the form is cleared, and after a delete
        /// the grid is searched again.
        /// </summary>
        public void UniversityDelete()
        {
            if (ExistsRelation())
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Esta acción no se puede completar. La universidad esta siendo utilizada en el sistema');", true);
                Clear();
            }
            else
            {
                DeleteUniversity();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('La universidad ha sido eliminada');", true);
                
                SearchUniversity();
                Clear();
            }
        }

        /// <summary>
        /// Drops item 0 after binding and always restarts at page 1, so NEXT_PAGE's comparison with
        /// Items.Count matches the page numbers.
        /// </summary>
        public void BindPagesList(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(ddlSelectedPage, data);

            ddlSelectedPage.Items.RemoveAt(0);

            CurrentPage = 1;
            ddlSelectedPage.SelectedValue = CurrentPage.ToString();
        }

        /// <summary>
        /// The label reads TotalRows from its hidden field, so the total must be set before this
        /// bind to show the current count.
        /// </summary>
        public void UniversitysBind(object data)
        {
            gvUniversity.DataSource = data;
            gvUniversity.DataBind();
            lblFoundRegisters.Text = TotalRows.ToString() + " registro(s) encontrado(s)";
        }

        #endregion

        #region View properties
       
        /// <summary>
        /// An empty hidden field reads as 0, which the save logic treats as a new university.
        /// </summary>
        public int UniversityId
        {          
            get
            {
                if (hdnUniversityID.Value == "")
                    return 0;
                else return Convert.ToInt32(hdnUniversityID.Value);
            }
            set
            {
                hdnUniversityID.Value = value.ToString();
            }
        }

        /// <summary>
        /// The inverse of the private checkbox: checked means not public.
        /// </summary>
        public bool isPublic
        {
            get
            {
                return !cbPrivate.Checked;
            }
            set
            {
                cbPrivate.Checked = !value;
            }
        }

        /// <summary>
        /// Read encoded and written decoded, so "A&amp;M" typed by the user reaches the presenter
        /// as "A&amp;amp;M" and is shown again as "A&amp;M".
        /// </summary>
        public string UniversityName
        {
            get
            {
                return Server.HtmlEncode(txtNombre.Text);
            }
            set
            {
                txtNombre.Text = Server.HtmlDecode(value);
            }
        }

        public int MaxRowsByPage
        {
            get
            {
                return _maxRows;
            }
            set
            {
                _maxRows = value;
            }
        }

        /// <summary>
        /// Defaults to page 1 when the hidden field is empty, as on the first load.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                if (hdfCurrentPage.Value.Equals(string.Empty))
                    return 1;

                return int.Parse(hdfCurrentPage.Value);
            }
            set
            {
                hdfCurrentPage.Value = value.ToString();
            }
        }

        /// <summary>
        /// Defaults to 0 when no search has stored a count.
        /// </summary>
        public int TotalRows
        {
            get
            {
                if (hdnFoundRegisters.Value.Equals(string.Empty))
                    return 0;

                return int.Parse(hdnFoundRegisters.Value);
            }
            set
            {
                hdnFoundRegisters.Value = value.ToString();
            }
        }

        public string FilterUniversitySearch
        {
            get
            {
                // An empty filter becomes five empty comma-separated fields, so the consumer
                // always gets the same field count.
                return (hdnFiltersUniversity.Value.Length == 0) ? ",,,," : hdnFiltersUniversity.Value;
            }

            set
            {
                hdnFiltersUniversity.Value = value;
            }
        }

        public string UniversityAcronym
        {
            get
            {
                return Server.HtmlEncode(txtSiglas.Text);
            }
            set
            {
                txtSiglas.Text = Server.HtmlDecode(value);
            }
        }

        
        #endregion

        #region Events

        public event UniversitySaveHandler SaveUniversity;
        public event UniversityExistRelationHandler ExistsRelation;
        public event UniversitySearchHandler SearchUniversity;
        public event SearchUniversityByPage SearchByPage;
        public event UniversityDelete DeleteUniversity;
        public event ExistUniversity UniversityExist;
        public event UniversityRelationByUpdateHandler UniversityUpdateRelation;

        #endregion    
    
        #region Events Controls
        
        #region Cbo Location
        /// <summary>
        /// Returns the picker to country mode: clears the path label, shows the countries list with
        /// its first entry selected and hides the states list.
        /// </summary>
        public void ResetControl()
        {
            lblLocationPath.Text = string.Empty;

            ddlStates.Attributes.Add("style", "display: none");
            ddlCountries.Attributes.Add("style", "display: block");
            
            Label1.Text = "País";
            ddlCountries.SelectedIndex = 0;

            CurrentStateID = 0;
        }

        protected void ddlCountries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is skipped, so only a real country loads its states and switches the picker
            // to state mode inside the location update panel.
            if (ddlCountries.SelectedIndex > 0)
            {
                objPresenter.GetStates();
                lblLocationPath.Text = ddlCountries.SelectedItem.Text;
                
                Label1.Text = "Estado";

                ddlCountries.Attributes.Add("style", "display: none");
                ddlStates.Attributes.Add("style", "display: block");

                udpLocation.Update();
            }
        }

        protected void ddlStates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds the path as "State, Country", for example "Jalisco, México", and only when a
            // country is selected.
            if (ddlCountries.SelectedIndex > 0)
            {
                lblLocationPath.Text = ddlStates.SelectedItem.Text +
                                        ", " + ddlCountries.SelectedItem.Text;
            }
        }

        protected void imgResetLists_Click(object sender, ImageClickEventArgs e)
        {
            ResetControl();
        }

        #endregion

        #endregion

        #region Interface Members

        /// <summary>
        /// An empty selection reads as 0, the value btnGuardar rejects.
        /// </summary>
        public int CurrentStateID
        {
            get
            {
                return (ddlStates.SelectedValue.Equals(string.Empty)) ? 0 : int.Parse(ddlStates.SelectedValue);
            }
            set
            {
                ddlStates.SelectedValue = value.ToString();
            }
        }

        /// <summary>
        /// Parses without an empty check, unlike CurrentStateID.
        /// </summary>
        public int CurrentCountryID
        {
            get
            {
                return int.Parse(ddlCountries.SelectedValue);
            }
            set
            {
                ddlCountries.SelectedValue = value.ToString();
            }
        }

        public int CurrentPersonID
        {
            get
            {
                return (hdnCurrentPersonID.Value.Equals(string.Empty)) ? 0 : int.Parse(hdnCurrentPersonID.Value);
            }
            set
            {
                hdnCurrentPersonID.Value = value.ToString();
            }
        }

        /// <summary>
        /// An empty hidden field reads as false; any other value must parse as a bool.
        /// </summary>
        public bool UpdateBirthCity
        {
            get
            {
                return (hdnUpdateBirthCity.Value.Equals(string.Empty)) ? false : bool.Parse(hdnUpdateBirthCity.Value);
            }
            set
            {
                hdnUpdateBirthCity.Value = value.ToString();
            }
        }

        public bool UpdateSchoolCity
        {
            get
            {
                return (hdnUpdateSchoolCity.Value.Equals(string.Empty)) ? false : bool.Parse(hdnUpdateSchoolCity.Value);
            }
            set
            {
                hdnUpdateSchoolCity.Value = value.ToString();
            }
        }

        public bool UpdateLocationCity
        {
            get
            {
                return (hdnUpdateLocationCity.Value.Equals(string.Empty)) ? false : bool.Parse(hdnUpdateLocationCity.Value);
            }
            set
            {
                hdnUpdateLocationCity.Value = value.ToString();
            }
        }

        public string LocationPathIDs
        {
            get { return hdnLocationPathIDs.Value; }
            set { hdnLocationPathIDs.Value = value; }
        }

        public string CurrentLocationPath
        {
            get { return lblLocationPath.Text; }
            set { lblLocationPath.Text = value; }
        }

        public void BindCountries(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(ddlCountries, data, SelectionOptions.Seleccione);
        }

        public void BindStates(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(ddlStates, data, SelectionOptions.Seleccione);
        }

        #endregion

        #region Others Methods

        /// <summary>
        /// Write-only; the value uses FontUnit syntax such as "10pt" and applies to both location
        /// lists.
        /// </summary>
        public string CustomFontSizeForList
        {
            set
            {
                ddlCountries.Font.Size = FontUnit.Parse(value);
                ddlStates.Font.Size = FontUnit.Parse(value);
            }
        }

        #endregion

        #region GridView Events

        /// <summary>
        /// Cancels the grid's built-in edit mode; editing goes through the EDIT command, which
        /// fills the form above.
        /// </summary>
        protected void gvCareers_RowEditing(object sender, GridViewEditEventArgs e)
        {
            e.Cancel = true;
        }

        protected void gvUniversity_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void gvUniversity_RowDataBound1(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Flags are compared as the string "True", so a null or other value counts as
                // false.
                bool generico = (DataBinder.Eval(e.Row.DataItem, "bit_generico").ToString() == "True" ? true : false);
                bool publico = (DataBinder.Eval(e.Row.DataItem, "bit_publico").ToString() == "True" ? true : false);

                // Looks up the edit link in cell 2 and the delete button in cell 5; the column
                // layout must keep those positions.
                LinkButton lnk = (LinkButton)e.Row.Cells[2].FindControl("universidad");
                ImageButton imgBttnDelete = (ImageButton)e.Row.Cells[5].FindControl("imgDelete");

                // Generic rows are locked. For other rows, corporative companies can edit and
                // delete every row, while other companies get editing and the delete button only
                // on non-public rows.
                if (!generico)
                {
                    if (CurrentCompanyConfiguration.IsCorporative)
                    {
                        lnk.Enabled = true;
                        imgBttnDelete.Enabled = true;                        
                    }
                    else
                    {
                        if (!publico)
                        {
                            lnk.Enabled = true;
                            imgBttnDelete.Visible = true;                            
                        }
                        else
                        {
                            lnk.Enabled = false;
                            imgBttnDelete.Visible = false;
                        }
                    }
                }
                else
                {
                    lnk.Enabled = false;
                    imgBttnDelete.Visible = false;
                }
            }

        }

        protected void gvUniversity_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
        }
        #endregion

    }
}

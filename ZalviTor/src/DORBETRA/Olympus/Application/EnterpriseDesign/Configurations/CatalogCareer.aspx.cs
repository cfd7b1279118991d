/*
 * Backs a page for managing a catalog of careers: searching, paging, creating, editing and
 * deleting career records. The page acts as the view for CatalogCareersPresenter, which is rebuilt
 * on each request; the page hands its state over through properties and raises events such as
 * SaveCareer or SearchCareer instead of doing data work itself. State that must survive postbacks
 * (edited id, current page, total rows, filters) lives in hidden fields rather than in fields of
 * the class. Grid row commands pass data as a '|' separated string that OnCommand splits to fill
 * the form or trigger a delete.
 */
using DORBETRA.Olympus.Application;
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Application.Utils;
using SecurityManager.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DORBETRA.Olympus.Application.EnterpriseDesign.Configurations
{
    public partial class CatalogCareer : BasePage, ICatalogCareersView
    {
        #region ** Private Members **
        private CatalogCareersPresenter objPresenter;
        private ICompanyConfiguration objCurrentCompany;
        #endregion

        #region ** Events **
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page_Load runs before control events in the ASP.NET life cycle, so the presenter
            // exists before any button or grid handler raises a view event.
            objPresenter = new CatalogCareersPresenter(this, IsPostBack);
            objPresenter.Initialize();
            // The private/public checkbox is hidden for non-corporative companies, but it keeps
            // its checked value and isPublic still reads it.
            if (!CurrentCompanyConfiguration.IsCorporative)
                cbPrivate.Style.Add("display", "none");
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            SearchCareer();
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            // A CareerId of 0 means a new record, so the duplicate-name check only applies when
            // creating; edits skip it.
            if (CareerId == 0 && CareerExist())
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('"
                                    + "Ya existe una carrera con el mismo nombre." + "');", true);
            else
            {
                // A true result blocks the save and shows the in-use message instead.
                if (!CareerUpdateRelation())
                {
                    SaveCareer();

                    // The hidden field is read after SaveCareer has run, so the message reflects
                    // whatever value remains in it at that point.
                    if (hdnCareerID.Value == string.Empty)
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('"
                                                    + "Carrera creada satisfactoriamente." + "');", true);
                    else
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('"
                                                    + "Carrera actualizada satisfactoriamente." + "');", true);
                    // The form is cleared before the new search, so the grid refresh runs with an
                    // empty form and CareerId back to 0.
                    Clear();
                    SearchCareer();
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('"
                                                    + "La carrera esta siendo utilizada por otra empresa." + "');", true);
                }
            }
        }

        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            Clear();
        }

        protected void gvCareers_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Cancelling stops the grid from entering its own edit mode; loading a row into the
            // form is done by OnCommand.
            e.Cancel = true; 
        }

        protected void gvCareers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //1 == true
                bool bGenerico = (System.Web.UI.DataBinder.Eval(e.Row.DataItem, "bit_generico").ToString() == "1"
                                    ? true
                                    : false);
                bool bPublico = (System.Web.UI.DataBinder.Eval(e.Row.DataItem, "bit_publico").ToString() == "1"
                                    ? true
                                    : false);
                
                // The edit and delete buttons are expected in the fourth cell; FindControl returns
                // null if they are missing there.
                var imgEdit = (ImageButton)e.Row.Cells[3].FindControl("imgEdit");
                var imgDelete = (ImageButton)e.Row.Cells[3].FindControl("imgDelete");

                // Generic careers never show edit or delete. For other rows, corporative companies
                // get both buttons enabled, while others see them only on private rows
                // (bit_publico "0" shows them, "1" hides them).
                if (!bGenerico)
                {
                    if (CurrentCompanyConfiguration.IsCorporative)
                    {
                        imgEdit.Enabled = true;
                        imgDelete.Enabled = true;
                    }
                    else
                    {
                        if (!bPublico)
                        {
                            imgEdit.Visible = true;
                            imgDelete.Visible = true;
                        }
                        else
                        {
                            imgEdit.Visible = false;
                            imgDelete.Visible = false;
                        }
                    }
                }
                else
                {
                    imgEdit.Visible = false;
                    imgDelete.Visible = false;
                }
            }
        }

        protected void ddlSelectedPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The search only runs when the chosen page differs from the stored one, which avoids
            // a repeated query when the same page is reselected.
            if(CurrentPage != int.Parse(ddlSelectedPage.SelectedValue))
            {
                CurrentPage = int.Parse(ddlSelectedPage.SelectedValue);
                SearchByPage();
            }
        }

        protected void OnCommand(object sender, CommandEventArgs e)
        {
            // The argument is split for every command but only EDIT and DELETE read it, as
            // id|name|public flag.
            string[] commandArgument = e.CommandArgument.ToString().Split('|');

            switch (e.CommandName)
            {
                case "BACK_PAGE":
                    // Paging stops at page 1 going back and at the last dropdown item going
                    // forward, so CurrentPage stays within 1..Items.Count.
                    if (CurrentPage == 1)
                        return;
                    CurrentPage = CurrentPage - 1;
                    SearchByPage();
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    upCareers.Update();
                    break;
                case "NEXT_PAGE":
                    if (CurrentPage == ddlSelectedPage.Items.Count)
                        return;
                    CurrentPage = CurrentPage + 1;
                    SearchByPage();
                    ddlSelectedPage.SelectedValue = CurrentPage.ToString();
                    upCareers.Update();
                    break;
                case "EDIT":
                    CareerId = Convert.ToInt32(commandArgument[0]);
                    txtNombre.Text = commandArgument[1];
                    // A flag of "1" marks a public career, so the private checkbox is unchecked;
                    // any other value checks it.
                    cbPrivate.Checked = (commandArgument[2].Equals("1") ? false : true);
                    break;
                case "DELETE":
                    CareerId = Convert.ToInt32(commandArgument[0]);
                    CareerDelete();
                    break;
            }
        }
        #endregion

        #region ** Methods **
        /// <summary>
        /// Resetting the hidden id makes CareerId read 0, so the next save is treated as a new
        /// career; new careers default to private.
        /// </summary>
        public void Clear()
        {
            cbPrivate.Checked = true;
            txtNombre.Text = string.Empty;
            hdnCareerID.Value = string.Empty;
        }

        public void CareerDelete()
        {
            // Careers still referenced elsewhere are not deleted; both branches clear the form so
            // a stale id does not linger.
            if (!ExistsRelation())
            {
                DeleteCareer();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('"
                                                    + "La carrera ha sido eliminada" + "');", true);
                SearchCareer();
                Clear();
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('"
                                                    + "Esta acción no se puede completar. La carrera esta siendo utilizada en el sistema" + "');", true);
                Clear();
            }
        }
        #endregion

        #region ** ICatalogCareersView Members **
        public void BindPagesList(Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(ddlSelectedPage, data);
            // The entry at index 0 is removed, and Items.Count after this removal is what
            // NEXT_PAGE treats as the last page number.
            ddlSelectedPage.Items.RemoveAt(0);
            // A fresh page list always restarts paging at page 1.
            CurrentPage = 1;
            ddlSelectedPage.SelectedValue = CurrentPage.ToString();
        }

        public void CareersBind(object data)
        {
            gvCareers.DataSource = data;
            gvCareers.DataBind();
            // The label shows whatever TotalRows holds when binding happens, so it must be set
            // before this call to be current.
            lblFoundRegisters.Text = TotalRows.ToString() + " registro(s) encontrado(s)";
        }

        public int CareerId
        {
            get
            {
                // An empty hidden field maps to 0, meaning no career selected; a non-numeric value
                // makes Convert.ToInt32 throw.
                if (hdnCareerID.Value == "")
                    return 0;
                else
                    return Convert.ToInt32(hdnCareerID.Value);
            }
            set { hdnCareerID.Value = value.ToString(); }
        }

        /// <summary>
        /// Public is the inverse of the private checkbox: checked means isPublic is false.
        /// </summary>
        public bool isPublic {
            get {
                return !cbPrivate.Checked;
            }
            set {
                cbPrivate.Checked = !value;
            }
        }

        public string CareerName
        {
            get
            {
                // The name is HTML-encoded on read and decoded on write, so "A & B" typed by the
                // user reaches the presenter as "A &amp; B" and shows back as "A & B".
                return Server.HtmlEncode(txtNombre.Text);
            }
            set
            {
                txtNombre.Text = Server.HtmlDecode(value);
            }
        }
        
        /// <summary>
        /// Backed by a plain field, so it returns to 20 on every request unless set again.
        /// </summary>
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

        public int CurrentPage
        {
            // Defaults to page 1 when the hidden field is empty; a non-numeric value makes
            // int.Parse throw.
            get { return (hdfCurrentPage.Value.Equals(string.Empty)) ? 1 : int.Parse(hdfCurrentPage.Value); }
            set { hdfCurrentPage.Value = value.ToString(); }
        }

        public int TotalRows
        {
            // Defaults to 0 when no count has been stored yet.
            get { return (hdnFoundRegisters.Value.Equals(string.Empty)) ? 0 : int.Parse(hdnFoundRegisters.Value); }
            set { hdnFoundRegisters.Value = value.ToString(); }
        }

        public string FilterCareerSearch
        {
            // With no saved filter this returns four commas, that is five empty comma-separated
            // values.
            get { return (hdnFiltersCareers.Value.Length == 0) ? ",,,," : hdnFiltersCareers.Value; }
            set { hdnFiltersCareers.Value = value; }
        }
        #endregion

        #region ** Miembros privados **
        private int _maxRows = 20;
        #endregion

        #region Miembros de ICatalogCareersView

        /// <summary>
        /// These events are raised like methods by the handlers above; raising one that has no
        /// subscriber throws NullReferenceException, so each needs a handler before its first use.
        /// </summary>
        public event CareerSaveHandler SaveCareer;

        public event CareerExistRelationHandler ExistsRelation;

        public event CareerSearchHandler SearchCareer;

        public event SearchCareerByPage SearchByPage;

        public event CareerDelete DeleteCareer;

        public event ExistCareer CareerExist;

        public event CareerRelationByUpdateHandler CareerUpdateRelation;

        #endregion

        protected void gvCareers_RowDeleting1(object sender, GridViewDeleteEventArgs e)
        {
            // Cancelling stops the grid's built-in delete; deletion goes through OnCommand and
            // CareerDelete, which first checks for relations.
            e.Cancel = true;
        }
    }
}

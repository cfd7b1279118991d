/*
 * Code-behind for a page that lists job groups in a grid and adds or edits them in a modal dialog.
 * A presenter is built on every request and given this page, which raises JobGroupSave,
 * JobGroupSearch and JobGroupUpdateStatus and exposes Name, JobGroupID and Active from the
 * dialog's controls. The presenter returns results through JobGroupListBind. The hidden field
 * hf_Grupo_Puesto holds the id of the group being edited, and an empty value reads as 0 through
 * JobGroupID. After every save, edit or status change, the page raises a search so the grid is
 * rebound with current data.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Application.Utils;
using System.Data;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Web;
using DORBETRA.Olympus.Views;
using ZalviTor.Resources.UIControls;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Catalogs_Job_Group : BasePage, IJobGroup
    {
        #region Attributes

            /// <summary>
            /// Created in Page_Load on every request; the server validator at
            /// Val_JobGroupName_Validate calls it, which works because Load runs before validation
            /// and click handlers.
            /// </summary>
            JobGroupPresenter objPresenter;

        #endregion

        #region Events

            protected void Page_Load(object sender, EventArgs e)
            {
                // IsPostBack is passed in so the presenter can tell a first load from a postback.
                this.objPresenter = new JobGroupPresenter(this, this.IsPostBack);
                this.objPresenter.Initialize();
            }

        #endregion


        #region Buttons

            protected void btnGuardar_Click(object sender, EventArgs e)
            {
                // IsValid includes val_JobGroupName, whose server check asks the presenter whether
                // the name is acceptable.
                if (this.Page.IsValid)
                {
                    // Each event is checked for null before it is raised, because raising an event
                    // with no handlers would throw.
                    if (this.JobGroupSave != null)
                        this.JobGroupSave();

                    // The dialog fields are cleared after the save so the next opening starts
                    // empty; the empty hidden field makes JobGroupID read 0.
                    tb_Nombre.Text = "";
                    hf_Grupo_Puesto.Value = "";
                    cb_Activo.Checked = false;

                    // The dialog is closed and a search refreshes the grid, then the update panel
                    // is told to re-render so the async postback shows the new list.
                    mpe_AddEdit.Hide();
                    if (this.JobGroupSearch != null)
                        this.JobGroupSearch();

                    this.up_Grupo_Puesto.Update();
                }
            }

        #endregion Buttons

        #region Gridview

            protected void gv_JobGroups_PageIndexChanging(object sender, GridViewPageEventArgs e)
            {
                // The new index must be set before the search rebinds the grid, or the old page
                // would be shown again.
                gv_JobGroups.PageIndex = e.NewPageIndex;
                if (this.JobGroupSearch != null)
                    this.JobGroupSearch();
            }

            protected void gv_JobGroups_RowDataBound(object sender, GridViewRowEventArgs e)
            {
                // Only data rows have a DataItem; header, footer and pager rows are skipped.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    ImageButton imgEstatus = (ImageButton)e.Row.Cells[0].FindControl("imgEstatus");
                    if (imgEstatus != null)
                    {
                        // The bit_activo column picks the icon: true gives the active image,
                        // anything else parsed as false gives the inactive one.
                        if (Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "bit_activo").ToString()))
                            imgEstatus.ImageUrl = "~/Resources/Images/element-active.png";
                        else
                            imgEstatus.ImageUrl = "~/Resources/Images/element-inactive.png";
                    }
                }
            }

            protected void btn_Nuevo_Click(object sender, EventArgs e)
            {
                // An empty hidden id makes JobGroupID return 0, so a save from this dialog is
                // treated as a new group.
                hf_Grupo_Puesto.Value = "";
                tb_Nombre.Text = "";
                cb_Activo.Checked = false;

                mpe_AddEdit.Show();
            }

        #endregion Gridview

        #region Commands

            protected void OnCommand(object sender, CommandEventArgs e)
            {
                switch (e.CommandName)
                {
                    case "EDIT_JOB_GROUP":
                        // The argument is pipe-separated as id, name and active flag; for example
                        // "7|Name|True" sets the hidden id to 7, the text box to Name and checks
                        // Activo.
                        string[] arguments = e.CommandArgument.ToString().Split('|');

                        hf_Grupo_Puesto.Value = arguments[0].ToString();
                        tb_Nombre.Text = arguments[1].ToString();
                        cb_Activo.Checked = Boolean.Parse(arguments[2].ToString());

                        if (this.JobGroupSearch != null)
                            this.JobGroupSearch();

                        // up_Add_edit is updated before Show so the dialog renders with the loaded
                        // values during the async postback.
                        this.up_Add_edit.Update();
                        mpe_AddEdit.Show();

                        break;

                    case "CHANGE_STATUS":
                        // For this command the argument is just the group id, parsed as an int and
                        // passed to the status handler.
                        if (this.JobGroupUpdateStatus != null)
                            this.JobGroupUpdateStatus(int.Parse(e.CommandArgument.ToString()));

                        if (this.JobGroupSearch != null)
                            this.JobGroupSearch();
                        break;
                }
            }

        #endregion Commands

        #region Validators

            protected void Val_JobGroupName_Validate(object sender, ServerValidateEventArgs e)
            {
                e.IsValid = this.objPresenter.ValidateJobGroupName(e.Value);
            }

        #endregion Validators

        #region IJobGroup

            public string Name
            {
                get { return this.tb_Nombre.Text; }
            }

            public int JobGroupID
            {
                // ParseInt with a default of 0 turns an empty or non-numeric hidden value into 0.
                get { return UIUtils.ParseInt(this.hf_Grupo_Puesto.Value, 0); }
            }

            public bool Active
            {
                get { return this.cb_Activo.Checked; }
            }

            public void JobGroupListBind(object objJobGroup)
            {
                 // The argument must be a DataTable, since the record count label is built from
                 // its row count before the grid is bound to it.
                 lblRegistros_Encontrados.Text = ((DataTable)objJobGroup).Rows.Count.ToString() + " Registros Encontrados";
                 this.gv_JobGroups.DataSource = objJobGroup;
                 this.gv_JobGroups.DataBind();
            }

            public event JobGroupSaveHandler JobGroupSave;

            public event JobGroupSearchHandler JobGroupSearch;

            public event JobGroupUpdateStatusHandler JobGroupUpdateStatus;

        #endregion
    }
}

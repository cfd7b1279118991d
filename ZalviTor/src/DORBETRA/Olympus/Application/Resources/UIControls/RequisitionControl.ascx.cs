/*
 * Shows a requisition's details and its comments in two DataLists and keeps the requisition id in
 * a hidden field across postbacks. LoadRequisition hands this control to a new presenter as its
 * view. The members in the IRequisitionControlView region are what that presenter can reach
 * through the view.
 */
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class RequisitionControl : System.Web.UI.UserControl, IRequisitionControlView
    {
        private RequisitionControlPresenter objPresenter;

        protected HiddenField hdnRequisitionID;
        protected DataList dtlRequisitionInformation;
        protected Button hplHideComments;
        protected DataList dtlComments;
        
        /// <summary>
        /// A fresh presenter is created on every call, so nothing is kept between loads.
        /// </summary>
        public void LoadRequisition()
        {
            objPresenter = new RequisitionControlPresenter(this);
            objPresenter.LoadRequisition();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void dtlRequisitionInformation_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Only rows of type Item are formatted here; AlternatingItem, header and footer rows
            // pass through unchanged.
            if (e.Item.ItemType == ListItemType.Item)
            {
                Label lblSalary = (Label)e.Item.FindControl("lblSalary");
                // A pipe in sueldo becomes a spaced dash, so "1000|2000" shows as "1000 - 2000".
                // An empty value shows "No definido".
                string salary = DataBinder.Eval(e.Item.DataItem, "sueldo").ToString();
                if (!salary.Equals(string.Empty))
                    lblSalary.Text = salary.Replace("|", " - ");
                else
                    lblSalary.Text = "No definido";
            }
        }

        #region IRequisitionControlView

        public int RequisitionID
        {
            get
            {
                // An empty hidden field reads as 0. Any other non-numeric text makes int.Parse
                // throw.
                return hdnRequisitionID.Value.Equals(string.Empty) ? 0 : int.Parse(hdnRequisitionID.Value);
            }
            set
            {
                hdnRequisitionID.Value = value.ToString();
            }
        }

        public void BindRequisitionInformation(System.Data.DataTable data)
        {
            dtlRequisitionInformation.DataSource = data;
            dtlRequisitionInformation.DataBind();
        }

        public void BindComments(System.Data.DataTable data)
        {
            dtlComments.DataSource = data;
            dtlComments.DataBind();
            // With rows, the count is appended to the button's current text; for example, 3
            // comments add " (3)". With no rows, the button is hidden.
            if (data.Rows.Count > 0)
            {
                this.hplHideComments.Text += " (" + data.Rows.Count.ToString() + ")";
            }
            else
            {
                this.hplHideComments.Visible = false;
            }
        }

        #endregion IRequisitionControlView
    }
}

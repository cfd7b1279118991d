/*
 * Shows a checklist of report sections and keeps the chosen section keys as a comma-separated
 * string in a hidden field. Page_Load creates and initializes the presenter, then gives every item
 * a client click script that calls AgregaDocumento with its key. On first load it selects every
 * item and fills the hidden field with all keys.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Olympus.Presenters.CustomControls;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class ReportSection : System.Web.UI.UserControl, IReportSection
    {
		#region Variables
		private bool blnIsPostBack;
		private ReportSectionPresenter objPresenter;
		private int _CompanyID;
		#endregion

		#region Methods
		protected void Page_Load(object sender, EventArgs e)
		{
			this.objPresenter = new ReportSectionPresenter(this, IsPostBack);
			this.objPresenter.Initialize();
			// ListItem attributes are not kept in view state, so the click script is added again
			// on every load.
			foreach (ListItem li in this.chlSectionReport.Items)
				li.Attributes.Add("onclick", "AgregaDocumento(this,'" + li.Value.ToString() + "');");
			if (!IsPostBack)
			{
				foreach(ListItem li in this.chlSectionReport.Items){
					li.Selected = true;   
					this.hdnSections.Value += li.Value + ",";
				}
				// Drops the trailing comma, so keys 1, 2 and 3 give "1,2,3". An empty list keeps
				// the empty string.
				this.hdnSections.Value = this.hdnSections.Value.Equals(string.Empty) ? this.hdnSections.Value : this.hdnSections.Value.Substring(0, this.hdnSections.Value.Length - 1);
			}
		}
		#endregion

		#region IReportSection Members

		public string arraySections
		{
			get
			{
				return this.hdnSections.Value;
			}
			set {
				this.hdnSections.Value = value;
			}
		}

		/// <summary>
		/// Held only in a field, so the value is lost between postbacks unless it is set again.
		/// </summary>
		public int CompanyID
		{
			get{
				return _CompanyID;
			}
			set { 
				_CompanyID = value;
			}
		}

		/// <summary>
		/// Each dictionary key becomes an item value and each dictionary value becomes its shown
		/// text.
		/// </summary>
		public void SectionReportBind(Dictionary<string, string> sections)
		{
			this.chlSectionReport.DataTextField = "Value";
			this.chlSectionReport.DataValueField = "Key";
			this.chlSectionReport.DataSource = sections;
			this.chlSectionReport.DataBind();
		}

		#endregion
	}
}

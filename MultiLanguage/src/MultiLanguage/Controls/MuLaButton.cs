/*
 * Renders an ASP.NET button whose caption is replaced, at render time, by the string that
 * MultiLangUtils.GetString returns for StringID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MultiLanguage.Controls
{
	[
	DefaultProperty("Text"), 
	ToolboxData("<{0}:MuLaButton runat=\"server\"></{0}:MuLaButton>"), 
	ToolboxBitmap(typeof(System.Web.UI.WebControls.Button))
	]	
	public class MuLaButton:Button
	{
		private string _stringID = string.Empty;
		/// <summary>
		/// Matches the DefaultValue attribute below, so the designer writes CultureName into markup
		/// only when it differs.
		/// </summary>
		private string _cultureName = "es-MX";

	
		[
		Category("Internationalization"),
		DefaultValue(""),
		Description("StringID")
		]		
		public string StringID		
		{
			get 
			{
				return _stringID;
			}
			set
			{
				_stringID = value;
			}
		}

		[
		Category("Internationalization"),
		DefaultValue("es-MX"),
		Description("CultureName")
		]		
		public string CultureName		
		{
			get 
			{
				return _cultureName;
			}
			set
			{
				_cultureName = value;
			}
		}


		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
		
		
		}
		
		protected override void  Render(HtmlTextWriter writer)
		{
			// Outside a live request, such as in the designer, there is no HttpContext, so the
			// lookup is skipped and the markup's Text is shown.
			if(System.Web.HttpContext.Current != null)
			{
				// Overwrites any Text set earlier in the page lifecycle on every render, even when
				// StringID is empty.
				this.Text = MultiLanguage.Utils.MultiLangUtils.GetString(_stringID);
			}
			
			base.Render(writer);
		}
	}
}

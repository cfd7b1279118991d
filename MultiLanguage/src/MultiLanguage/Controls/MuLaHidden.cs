/*
 * A hidden form field whose value is replaced, when it renders during an HTTP request, by the
 * string that MultiLangUtils.GetString returns for StringID. The lookup runs in Render, so it
 * overwrites any Value set earlier in the page lifecycle.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Security.Permissions;
using MultiLanguage.Utils;

namespace MultiLanguage.Controls
{
    [ToolboxBitmap(typeof(HiddenField))]
    [DefaultProperty("Value")]
    [ToolboxData("<{0}:MuLaHidden runat=\"server\"></{0}:MuLaHidden>")]
    public class MuLaHidden : HiddenField
    {

        #region Campos

		/// <summary>
		/// Lookup key passed to MultiLangUtils.GetString; empty until set in markup or code.
		/// </summary>
		string _stringID = string.Empty;
        string _cultureName = "es-MX";

		#endregion

		#region Propiedades

		/// <summary>
        /// clave
		/// </summary>
		[DefaultValue(""),
        Category("Internationalization"),
		Description("StringID")]
		public string StringID {
            set { _stringID = value; }
			get { return _stringID; }
		}

        /// <summary>
        /// cultura 
        /// </summary>
        [DefaultValue("es-MX"),
        Category("Internationalization"),
        Description("CultureName")]
        public string CultureName 
        {
            set { _cultureName = value; } 
            get { return _cultureName; }
        }

		#endregion
        
		#region Métodos protegidos

        protected override void Render(HtmlTextWriter writer)
        {
            // With no current HTTP context the lookup is skipped and the existing Value is
            // rendered unchanged.
            if (HttpContext.Current != null)
            {
                //Monolingue
				this.Value = MultiLangUtils.GetString(_stringID);
            }
            // Renders after the lookup, so the output carries the looked-up string.
            base.Render(writer);
       }

		#endregion
    }
}

/*
 * A label whose text is replaced, when it renders, by the string that MultiLangUtils.GetString
 * returns for StringID. If the lookup or the first render throws, the current text is rendered in
 * square brackets instead. The text is then restored, so the brackets do not stay on the control.
 */
using System.Text;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using System.Drawing;
using MultiLanguage.Utils;

namespace MultiLanguage.Controls
{
    [ToolboxBitmap(typeof(Label))]
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:MuLaLabel runat=\"server\"></{0}:MuLaLabel>")]
    public class MuLaLabel : Label
    {

		#region Campos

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
        [Category("Internationalization"),
        DefaultValue("es-MX"),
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
            try
            {
                // Overwrites any Text set earlier; the looked-up string is what gets rendered.
                this.Text = MultiLangUtils.GetString(_stringID);
                base.Render(writer);
            }
            catch
            {
                // If GetString threw, this is the text held before rendering; if the first
                // base.Render threw, it is already the looked-up string. For example, with Text
                // "Name" and a failing lookup, the output is "[Name]".
                string oldText = this.Text;

                this.Text = "[" + this.Text + "]";

                // An exception thrown here is not caught and propagates to the caller.
                base.Render(writer);

                this.Text = oldText;
            }

        }

		#endregion
    }
}

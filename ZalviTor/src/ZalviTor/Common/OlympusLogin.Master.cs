namespace ZalviTor.Common
{
    using System;
    using System.Configuration;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class OlympusLogin : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Realiza las acciones al presionar el evento Page_Load.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            string lite = ConfigurationManager.AppSettings["ProductLite"].ToString();

            // Only this exact setting value selects the lite logo and CustomStyleLite.css. Any
            // other value gives the full edition.
            if (lite == "F8zd5JHs3BfsmGu4qTjZoQ===")
            {
                this.imgLogo.ImageUrl = "~/Resources/Images/logo-companyLite.png";
                // The link is added on every request, postbacks included, because header controls
                // added in code are not kept between requests.
                this.Page.Header.Controls.Add(new LiteralControl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + this.ResolveUrl("~/Resources/CSS/CustomStyleLite.css") + "\" />"));

            }
            else
            {
                this.imgLogo.ImageUrl = "~/Resources/Images/logo-company.png";
                this.Page.Header.Controls.Add(new LiteralControl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + this.ResolveUrl("~/Resources/CSS/CustomStyle.css") + "\" />"));

            }


            
        }
    }
}

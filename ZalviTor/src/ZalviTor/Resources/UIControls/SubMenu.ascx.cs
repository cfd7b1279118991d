namespace ZalviTor.Resources.UIControls
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    
    using DORBETRA.Olympus.Application.Utils;
    using DORBETRA.Olympus.Model;

    public partial class SubMenu : System.Web.UI.UserControl
    {
        /// <summary>
        /// Gets or sets the role code.
        /// </summary>
        /// <value>The role code.</value>
        public string RolCode
        {
            // The role code is kept in a hidden field so it survives postbacks.
            get { return hdnRolCode.Value; }
            set { hdnRolCode.Value = value;}
        }

        #region Page Events
        /// <summary>
        /// Handles the Page.Load event of the SubMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Delegate Methods
        /// <summary>
        /// Determines whether [is menu active] [the specified menu node].
        /// </summary>
        /// <param name="node">The menu node.</param>
        /// <returns>
        /// 	<c>true</c> if [is menu active] [the specified menu node]; otherwise, <c>false</c>.
        /// </returns>
        protected Boolean IsMenuActive(System.Web.SiteMapNode node)
        {
            // This is protected so the .ascx markup, which derives from this class, can call it
            // from binding expressions on site-map nodes.
            return UIUtils.IsMenuActive(node);
        }
        #endregion
    }
}

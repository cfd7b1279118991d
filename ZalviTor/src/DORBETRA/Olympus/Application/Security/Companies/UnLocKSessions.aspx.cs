/*
 * Lists a company's active sessions and lets the user delete them one at a time. On the first load
 * two grids are bound: dtgUsers from GetInfoActiveSessions, and grInteractive from one of two
 * interactive-session sources chosen by the IsNewInteractive app setting. OnCommand deletes one
 * session by the ID in the command argument, rebinds only the grid the command came from, and
 * shows an alert through ExecuteScriptInUpdatePanel whether the delete succeeds or fails.
 */
namespace DORBETRA.Olympus.Application.Security.Companies
{
    using System;
    using SecurityManager.Security;
    using System.Configuration;
    using System.Data;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Form to unlock *Usuario*s who have not been unlocked
    /// </summary>
    public partial class UnLocKSessions : BasePage
    {
        /// <summary>
        /// One controller per page instance serves every read and delete call on this page.
        /// </summary>
        private SecurityController sc = new SecurityController();

        #region Events

        /// <summary>
        /// Binds the active sessions on the first load of the page.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The Args object.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding runs only on the first request; on postbacks the grids keep their previous
            // binding unless a delete rebinds them.
            if (!this.Page.IsPostBack)
            {
                this.BindSessions();
                LoadInteractiveSessions();
            }
        }


        protected void dtgUsers_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)

            {
            }
        }

        /// <summary>
        /// Handles the delete commands of the session grids.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CommandEventArgs"/> instance containing the event data.</param>
        protected void OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            // BORRAR comes from the regular session grid and BORRAR_INT from the interactive one;
            // any other command name is ignored.
            switch (e.CommandName)
            { 
                case "BORRAR":
                    // The argument must parse as an integer session ID, and the grid is rebound
                    // only when the controller reports success.
                    if (this.sc.DeteleActiveSessions(int.Parse(e.CommandArgument.ToString())))
                    {
                        this.BindSessions();
                        this.ExecuteScriptInUpdatePanel("alert('Se ha eliminado correctamente esta sesión.');");
                    }
                    else
                    {
                        this.ExecuteScriptInUpdatePanel("alert('Ocurrió un error al eliminar esta sesión');");
                    }
                    break;
                case "BORRAR_INT":
                    bool isDeleted = false;

                    // The same setting picks both the delete method here and the list loader, so
                    // deletes and the displayed list use the same source.
                    if (IsNewInteractive)
                    {
                        isDeleted = this.sc.DeleteSessionsNewInteractive(int.Parse(e.CommandArgument.ToString()));
                    }
                    else
                    {
                        isDeleted = this.sc.DeleteSessionsInteractive(int.Parse(e.CommandArgument.ToString()));
                    }

                    if (isDeleted)
                    {
                        LoadInteractiveSessions();
                        this.ExecuteScriptInUpdatePanel("alert('Se ha eliminado correctamente esta sesión.');");
                    }
                    else
                    {
                        this.ExecuteScriptInUpdatePanel("alert('Ocurrió un error al eliminar esta sesión');");
                    }
                    break;

            }
            
        }
        #endregion
        /// <summary>
        /// Binds the active sessions.
        /// </summary>
        public void BindSessions()
        {
            // Sessions are scoped to the current company.
            DataTable tablaStatus = this.sc.GetInfoActiveSessions(this.CurrentCompanyConfiguration.CompanyID);
            this.dtgUsers.DataSource = tablaStatus;
            this.dtgUsers.DataBind();
        }

        private void LoadInteractiveSessions()
        {
            DataTable ds = null;

            if (IsNewInteractive)
            {
                ds = this.sc.GetActiveSessionsNewInteractive(this.CurrentCompanyConfiguration.CompanyID);
            }
            else
                ds = this.sc.GetActiveSessionsInteractive(this.CurrentCompanyConfiguration.CompanyID);

            grInteractive.DataSource = ds;
            grInteractive.DataBind();
        }

        private bool IsNewInteractive
        {
            get
            {
                // Read on every access; only the exact text "True" selects the new source, so
                // "true" or a missing key gives false.
                string isNewInteractive = System.Configuration.ConfigurationManager.AppSettings.Get("IsNewInteractive");
                
                if (isNewInteractive != null)
                    return isNewInteractive == true.ToString();

                return false;
            }
        }
    }
}

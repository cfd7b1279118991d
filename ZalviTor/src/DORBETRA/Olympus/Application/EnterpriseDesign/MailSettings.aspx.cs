/*
 * Hands the current company configuration to the mail settings control, then subscribes to the
 * search event of the master page's empCor control so that each search reloads the mail settings
 * control.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using ZalviTor.Resources.UIControls;

using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Application.Resources.UIControls;

using ZalviTor;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class MailSettings : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.CorreoConfigCtrl.CurrentCompany = this.CurrentCompanyConfiguration;

            // This assumes the master page's first control holds a control with ID "empCor" of
            // this type. A missing control makes the subscription throw, and a different type
            // makes the cast throw.
            var corporativo = (Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");
            corporativo.EjecutaBuscar +=
                new ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
        }
        private void EjecutaSearchCorporativo()
        {
            this.CorreoConfigCtrl.ReloadControl();
        }
    }

}

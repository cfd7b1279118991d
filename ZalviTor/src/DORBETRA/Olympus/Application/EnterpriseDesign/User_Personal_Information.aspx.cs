/*
 * Hands the signed-in identity, company configuration, language and the PersonID request value to
 * the Personal_info control on each load.
 */
namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using SecurityManager.Security;
    public partial class User_Personal_Information : BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            Personal_info.CurrentUser = this.CurrentIdentity;
            Personal_info.CurrentCompany = this.CurrentCompanyConfiguration;
            Personal_info.LanguageID = this.LanguageID;
            // A missing PersonID makes ToString throw NullReferenceException, and a non-integer
            // value makes int.Parse throw FormatException.
            Personal_info.PersonID = int.Parse(Request.Params["PersonID"].ToString());
        }
    }
}

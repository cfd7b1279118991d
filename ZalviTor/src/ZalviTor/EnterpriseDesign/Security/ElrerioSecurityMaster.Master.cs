/*
 * A master page for security screens that provides placeholders for the page title, toolbar and
 * main content, plus a validation summary. Its Load handler does nothing, so content pages supply
 * all behavior.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ZalviTor.EnterpriseDesign.Security    
{
    public class ElrerioSecurityMaster : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder cphSecurityPageTitle;
        protected ContentPlaceHolder cphSecurityToolBar;
        protected ValidationSummary sumSecurityErrorSummary;
        protected ContentPlaceHolder cpSecurityMainContent;

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}    

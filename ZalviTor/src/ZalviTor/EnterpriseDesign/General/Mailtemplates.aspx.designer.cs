namespace ZalviTor.EnterpriseDesign.General
{
    public partial class MailTemplates
    {
        protected global::System.Web.UI.UpdatePanel udpColores;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveMail;
        protected global::System.Web.UI.WebControls.Panel pnlTextos;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divWelcomeText;
        protected global::System.Web.UI.WebControls.TextBox txbCandidatosNuevos;
        protected global::AjaxControlToolkit.HtmlEditorExtender htmlEditorCandidatosNuevos;
    }
}

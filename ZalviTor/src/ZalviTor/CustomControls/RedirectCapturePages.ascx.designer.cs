namespace ZalviTor.CustomControls
{
    public partial class RedirectCapturePages
    {
        protected global::System.Web.UI.WebControls.Repeater DLbuttons2;

        protected global::System.Web.UI.WebControls.ImageButton btnPsicometria;

        protected global::System.Web.UI.WebControls.ImageButton btnCandidatos;
    }
}

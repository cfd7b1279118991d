namespace ZalviTor.Reportes
{
    public partial class reporteExcelEntrevista
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.GridView gvResultados;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbDistColores;
        protected global::System.Web.UI.WebControls.Label lblVerde;
        protected global::System.Web.UI.WebControls.Label lblAzul;
        protected global::System.Web.UI.WebControls.Label lblAmarillo;
        protected global::System.Web.UI.WebControls.Label lblNaranja;
        protected global::System.Web.UI.WebControls.Label lblRojo;
        protected global::System.Web.UI.WebControls.Label lblTotal;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDistFrecMsg1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trDistFrecMsg2;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbPromEstatus;
        protected global::System.Web.UI.WebControls.Label lblRendContratados;
        protected global::System.Web.UI.WebControls.Label lblExcContratados;
        protected global::System.Web.UI.WebControls.Label lblRendDiagnostico;
        protected global::System.Web.UI.WebControls.Label lblExcDiagnostico;
        protected global::System.Web.UI.WebControls.Label lblRendSC;
        protected global::System.Web.UI.WebControls.Label lblExcSC;
    }
}

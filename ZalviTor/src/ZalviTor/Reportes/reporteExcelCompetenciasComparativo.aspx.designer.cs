namespace ZalviTor.Reportes
{
    public partial class reporteExcelCompetenciasComparativo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.GridView gvFiltros;

        protected global::System.Web.UI.WebControls.GridView gvRepeater;
    }
}

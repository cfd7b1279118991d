namespace DORBETRA.Olympus.Application.Resources.UIControls {
    
    
    public partial class WebProgressBar {
        
        /// <summary>
        /// Control pnlBackGround.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlBackGround;
        
        /// <summary>
        /// Control pnlProgressBar.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlProgressBar;
        
        /// <summary>
        /// Control lblProgressBarText.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblProgressBarText;
    }
}

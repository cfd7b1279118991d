namespace DORBETRA.Olympus.Application.Common {
    
    
    public partial class LicenseInfo {
        
        /// <summary>
        /// Control lVersion.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lVersion;
        
        /// <summary>
        /// Control DivLicenses.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivLicenses;
        
        /// <summary>
        /// Control divLimitadoUsuarios.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divLimitadoUsuarios;
        
        /// <summary>
        /// Control rptTypeUsers.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater rptTypeUsers;
        
        /// <summary>
        /// Control lnkTutorial.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkTutorial;
        
        /// <summary>
        /// Control hdnVideo.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdnVideo;
        
        /// <summary>
        /// Control hdnGuide.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador a la clase del archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdnGuide;
    }
}

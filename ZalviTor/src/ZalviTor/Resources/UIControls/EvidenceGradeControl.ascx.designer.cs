namespace ZalviTor.Resources.UIControls {
    
    
    public partial class EvidenceGradeControl {
        
        /// <summary>
        /// udpEvidenceGrade control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel udpEvidenceGrade;
        
        /// <summary>
        /// Label2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label2;
        
        /// <summary>
        /// ddl_grade control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddl_grade;
        
        /// <summary>
        /// lbl_Description control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Description;
        
        /// <summary>
        /// txt_Description control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txt_Description;
        
        /// <summary>
        /// rfvFolderName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFolderName;
        
        /// <summary>
        /// dtgEvidenceGrade control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView dtgEvidenceGrade;
        
        /// <summary>
        /// btnSaveEvidenceGrade control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton btnSaveEvidenceGrade;
        
        /// <summary>
        /// btnCancelEvidenceGrade control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton btnCancelEvidenceGrade;
        
        /// <summary>
        /// hdnModelID control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnModelID;
        
        /// <summary>
        /// hdnEvidenceGradeID control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnEvidenceGradeID;
        
        /// <summary>
        /// sumFavoritesSummaryValidation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ValidationSummary sumFavoritesSummaryValidation;
    }
}

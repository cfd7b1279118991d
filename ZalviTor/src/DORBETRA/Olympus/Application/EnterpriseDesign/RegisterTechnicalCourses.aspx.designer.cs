namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class RegisterTechnicalCourses
    {
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        protected global::System.Web.UI.WebControls.ValidationSummary sumEnterpriseDesign;
        protected global::System.Web.UI.UpdatePanel updALL;
        protected global::System.Web.UI.WebControls.Panel pnlInfoGeneral;
        protected global::System.Web.UI.WebControls.HiddenField hdfJobPositionId;
        protected global::System.Web.UI.WebControls.HiddenField hdfCourseId;
        protected global::System.Web.UI.WebControls.HiddenField hdfDescCourse;
        protected global::System.Web.UI.WebControls.HiddenField hdnProvider;
        protected global::System.Web.UI.WebControls.HiddenField hdnSede;
        protected global::System.Web.UI.WebControls.HiddenField hdnContact;
        protected global::System.Web.UI.WebControls.HiddenField hdnLink;
        protected global::System.Web.UI.WebControls.HiddenField hdnCourseTypeId;
        protected global::System.Web.UI.WebControls.DropDownList ddlJobPositions;
        protected global::System.Web.UI.WebControls.CustomValidator TypeValidator;
        protected global::System.Web.UI.WebControls.CheckBox chkTodos;
        protected global::System.Web.UI.WebControls.TextBox txtDescCourse;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFirstLastName;
        protected global::System.Web.UI.WebControls.TextBox txtProvider;
        protected global::System.Web.UI.WebControls.TextBox txtSede;
        protected global::System.Web.UI.WebControls.DropDownList ddlCourseType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCoursesType;
        protected global::System.Web.UI.WebControls.TextBox txtContact;
        protected global::System.Web.UI.WebControls.TextBox txtLink;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveCourse;
        protected global::System.Web.UI.WebControls.Button btnExtraeInfo;
        protected global::System.Web.UI.WebControls.Label lblTotalRegisters;
        protected global::System.Web.UI.UpdatePanel updGrid;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnTotalRegisters;
        protected global::System.Web.UI.WebControls.GridView gdvCources;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.LinkButton lnkBackPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkNextPage;
    }
}

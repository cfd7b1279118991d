namespace DORBETRA.Olympus.Application.EnterpriseDesign.TalentManagement
{
    public partial class RegisterCourses
    {
        protected global::System.Web.UI.UpdatePanel udpCourses;
        protected global::System.Web.UI.WebControls.HiddenField hdnCourseID;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.CheckBox chkIsProgram;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.TextBox txtProvider;
        protected global::System.Web.UI.WebControls.TextBox txtSede;
        protected global::System.Web.UI.WebControls.DropDownList ddlCourseType;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCoursesType;
        protected global::System.Web.UI.WebControls.TextBox txtContact;
        protected global::System.Web.UI.WebControls.TextBox txtLink;
        protected global::System.Web.UI.WebControls.Button btnSearchCourse;
        protected global::System.Web.UI.WebControls.Button btnSaveCourse;
        protected global::System.Web.UI.WebControls.Label lblTotalCourses;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnTotalRegisters;
        protected global::System.Web.UI.WebControls.HiddenField hdnFiltersCourses;
        protected global::System.Web.UI.WebControls.GridView gdvCourses;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.LinkButton lnkBackPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkNextPage;
        protected global::System.Web.UI.UpdatePanel updCombo;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentCompetences;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentOrgLevels;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentDevLevels;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentCourses;
        protected global::System.Web.UI.UpdatePanel updBoton;
        protected global::System.Web.UI.WebControls.Button btnSaveLinkingCourses;
        protected global::System.Web.UI.WebControls.DropDownList ddlCoursesList;
        protected global::System.Web.UI.WebControls.HiddenField hdnLinkingCourses;
    }
}

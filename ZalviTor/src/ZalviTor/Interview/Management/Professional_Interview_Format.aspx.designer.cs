namespace ZalviTor.Interview.Management
{
    public partial class Professional_Interview_Format
    {
        protected global::ZalviTor.Resources.UIControls.ProfessionalInterview ucProfessionalInterview;
        protected global::System.Web.UI.WebControls.ImageButton btnBack;
    }
}

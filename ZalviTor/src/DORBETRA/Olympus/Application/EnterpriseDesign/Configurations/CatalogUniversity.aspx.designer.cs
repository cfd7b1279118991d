namespace DORBETRA.Olympus.Application.EnterpriseDesign.Configurations
{
    public partial class CatalogUniversity
    {
        protected global::System.Web.UI.WebControls.Label lbl_title;
        protected global::System.Web.UI.UpdatePanel upInfo;
        protected global::System.Web.UI.WebControls.Label lblSig;
        protected global::System.Web.UI.WebControls.TextBox txtSiglas;
        protected global::System.Web.UI.WebControls.CheckBox cbPrivate;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNombre;
        protected global::System.Web.UI.WebControls.Label lblLocal;
        protected global::System.Web.UI.UpdatePanel udpLocation;
        protected global::System.Web.UI.WebControls.HiddenField hdnLocationPathIDs;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPersonID;
        protected global::System.Web.UI.WebControls.HiddenField hdnUpdateBirthCity;
        protected global::System.Web.UI.WebControls.HiddenField hdnUpdateSchoolCity;
        protected global::System.Web.UI.WebControls.HiddenField hdnUpdateLocationCity;
        protected global::System.Web.UI.WebControls.HiddenField hdnUseForBulkEdition;
        protected global::System.Web.UI.WebControls.Label lblLocationPath;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList ddlCountries;
        protected global::System.Web.UI.WebControls.DropDownList ddlStates;
        protected global::System.Web.UI.WebControls.ImageButton imgResetLists;
        protected global::System.Web.UI.WebControls.HiddenField hdnUniversityID;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
        protected global::System.Web.UI.WebControls.Button btnCancelar;
        protected global::System.Web.UI.UpdatePanel upUniversity;
        protected global::System.Web.UI.WebControls.Panel pnlUniversityList;
        protected global::System.Web.UI.WebControls.Label lblTitle2;
        protected global::System.Web.UI.WebControls.Label lblFoundRegisters;
        protected global::System.Web.UI.WebControls.GridView gvUniversity;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.LinkButton lnkBackPage;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.LinkButton lnkNextPage;
        protected global::System.Web.UI.WebControls.HiddenField hdfCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnFoundRegisters;
        protected global::System.Web.UI.WebControls.HiddenField hdnFiltersUniversity;
    }
}

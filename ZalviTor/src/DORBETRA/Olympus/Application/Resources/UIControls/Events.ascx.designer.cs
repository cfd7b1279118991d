namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Events
    {
        protected global::System.Web.UI.WebControls.HiddenField HdnActionType;
        protected global::System.Web.UI.WebControls.HiddenField HdnVacancyID;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
        protected global::System.Web.UI.WebControls.CheckBox cbPrivate;
        protected global::System.Web.UI.WebControls.DropDownList ddlPersonas;
        protected global::System.Web.UI.WebControls.DropDownList ddlSelectedPage;
        protected global::System.Web.UI.WebControls.GridView gvEventos;
        protected global::System.Web.UI.WebControls.GridView gvPeopleAssociated;
        protected global::System.Web.UI.WebControls.HiddenField hdnCampo;
        protected global::System.Web.UI.WebControls.HiddenField hdnCompany;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurrentPage;
        protected global::System.Web.UI.WebControls.HiddenField hdnFiltersEvents;
        protected global::System.Web.UI.WebControls.HiddenField hdnFoundRegisters;
        protected global::System.Web.UI.WebControls.HiddenField hdnOrder;
        protected global::System.Web.UI.WebControls.Image imgAddPerson;
        protected global::System.Web.UI.WebControls.Label lblFoundRegisters;
        protected global::System.Web.UI.WebControls.Label lblPersona;
        protected global::AjaxControlToolkit.ModalPopupExtender modal_Mensaje;
        protected global::System.Web.UI.WebControls.Panel pnlEventsList;
        protected global::System.Web.UI.WebControls.Panel pnlPager;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.UpdatePanel upEventos;
        protected global::System.Web.UI.UpdatePanel updBtnGuardar;
    }
}

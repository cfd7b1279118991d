namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Share_Documents_Control
    {
        protected global::System.Web.UI.WebControls.CheckBoxList cblCV;

        protected global::System.Web.UI.WebControls.CheckBoxList cblPsi;

        protected global::System.Web.UI.WebControls.CheckBoxList cblCom;

        protected global::System.Web.UI.WebControls.CheckBoxList cblDv;

        protected global::System.Web.UI.WebControls.CheckBoxList cblEnt;

        protected global::System.Web.UI.WebControls.Label lblPersona;

        protected global::System.Web.UI.WebControls.DropDownList ddlPersonas;

        protected global::System.Web.UI.WebControls.CompareValidator cvPersonas;

        protected global::System.Web.UI.WebControls.ImageButton imgAddPerson;

        protected global::System.Web.UI.WebControls.TextBox txtFecha;

        protected global::System.Web.UI.WebControls.Image imgBeginRegisterDate;

        protected global::AjaxControlToolkit.CalendarExtender calBeginRegisterDate;

        protected global::AjaxControlToolkit.MaskedEditExtender mskFecha;

        protected global::AjaxControlToolkit.MaskedEditValidator mevDate;

        protected global::System.Web.UI.WebControls.Button btnGuardar;

        protected global::System.Web.UI.UpdatePanel udpHiddend;

        protected global::System.Web.UI.WebControls.HiddenField hdnRegistersSelected;

        protected global::System.Web.UI.WebControls.HiddenField hdnJobPositionsCompare;

        protected global::System.Web.UI.WebControls.HiddenField hdnArrayUsersId;

        protected global::System.Web.UI.WebControls.HiddenField hdnDocumentsId;

        protected global::System.Web.UI.WebControls.HiddenField hdnIsCloud;

        protected global::System.Web.UI.WebControls.HiddenField hdnIsTraking;
    }
}

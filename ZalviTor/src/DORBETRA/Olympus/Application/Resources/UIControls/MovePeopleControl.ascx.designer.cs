namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class MovePeopleControl
    {
        protected global::System.Web.UI.UpdatePanel udpMovePeople;

        protected global::System.Web.UI.WebControls.HiddenField hdnForConsultancy;

        protected global::System.Web.UI.WebControls.HiddenField hdnDataForMove;

        protected global::System.Web.UI.WebControls.Label lblTotalPeopleToMove;

        protected global::System.Web.UI.WebControls.RadioButtonList rblProcessOptions;

        protected global::System.Web.UI.WebControls.Label lblProcessTitle;

        protected global::System.Web.UI.WebControls.DropDownList ddlProcessList;

        protected global::System.Web.UI.WebControls.Label lblSegmentTitle;

        protected global::System.Web.UI.WebControls.DropDownList ddlSegmentList;

        protected global::System.Web.UI.WebControls.Label lblProcessResource;

        protected global::System.Web.UI.WebControls.DropDownList ddlProcessResource;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvProcessResource;

        protected global::System.Web.UI.WebControls.CheckBox chkChangeOnlyEvent;
    }
}

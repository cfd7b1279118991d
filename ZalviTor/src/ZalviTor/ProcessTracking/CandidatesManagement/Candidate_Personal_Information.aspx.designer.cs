namespace ZalviTor.ProcessTracking.CandidatesManagement
{
    public partial class Candidate_Personal_Information
    {
        protected global::SecurityManager.Security.SecurityWebControl securityWebControl;
        protected global::System.Web.UI.WebControls.ImageButton btnCandidatos;
        protected global::System.Web.UI.WebControls.HiddenField HdnIsEvento;
        protected global::System.Web.UI.WebControls.HiddenField hdnOrgLevBilingual;
        protected global::System.Web.UI.WebControls.HiddenField hdnOrgLevel;
        protected global::AjaxControlToolkit.TabContainer TabContainer1;
        protected global::AjaxControlToolkit.TabPanel TabPanel2;
        protected global::System.Web.UI.WebControls.Panel pnlCandidateInformation;
        protected global::System.Web.UI.WebControls.Label lblCandidateInformationText;
        protected global::System.Web.UI.WebControls.Label lblCandidateNameText;
        protected global::System.Web.UI.WebControls.Label lblCandidateName;
        protected global::System.Web.UI.WebControls.Label lblPersonalIdentifierText;
        protected global::System.Web.UI.WebControls.Label lblPersonalIdentifier;
        protected global::System.Web.UI.WebControls.Label lblJobPositionText;
        protected global::System.Web.UI.WebControls.Label lblJobPosition;
        protected global::System.Web.UI.WebControls.Label lblAliasText;
        protected global::System.Web.UI.WebControls.Label lblAlias;
        protected global::System.Web.UI.WebControls.Label lblEstatusPersona;
        protected global::System.Web.UI.WebControls.DropDownList ddlEstatusPersona;
        protected global::System.Web.UI.WebControls.Label lblEstatusProceso;
        protected global::System.Web.UI.UpdatePanel udpProcessStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlEstatusProceso;
        protected global::System.Web.UI.WebControls.Label lblDictamen;
        protected global::System.Web.UI.WebControls.DropDownList ddlDictamen;
        protected global::System.Web.UI.WebControls.Button btnSaveStatus;
        protected global::System.Web.UI.UpdatePanel upCtrlHistorico;
        protected global::System.Web.UI.UpdatePanel updHistorico;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.PersonProcessHistoricalControl CtrlHistorico;
        protected global::System.Web.UI.WebControls.Button btnCtrlHistoricoHidden;
        protected global::System.Web.UI.WebControls.Button btnRetake;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
        protected global::AjaxControlToolkit.TabContainer tabPersonProcesses;
        protected global::AjaxControlToolkit.TabPanel tabPsi;
        protected global::System.Web.UI.UpdatePanel udpRetake;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.PsychometricProgrammingControl PsicometricProgrammingControl;
        protected global::AjaxControlToolkit.TabPanel tabEnt;
        protected global::System.Web.UI.UpdatePanel udpInterviewControl;
        protected global::ZalviTor.Resources.UIControls.InterviewProgrammingControl InterviewProgramingControl;
        protected global::AjaxControlToolkit.TabPanel TabPanel3;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.Personal_Information Personal_info;
        protected global::System.Web.UI.WebControls.Button btnHideFilter;
        protected global::System.Web.UI.WebControls.Panel pnlBlock;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Image imgLoader;
        protected global::AjaxControlToolkit.ModalPopupExtender fmodalMessage;
        protected global::AjaxControlToolkit.TabPanel TabPanel4;
        protected global::System.Web.UI.UpdatePanel UpdAttached;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.Attached_Documents_Control ctrlAddDocuments;
        protected global::System.Web.UI.WebControls.HiddenField hdfAvailableWP;
    }
}

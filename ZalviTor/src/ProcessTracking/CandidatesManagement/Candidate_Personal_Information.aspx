<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="ZalviTor.ProcessTracking.CandidatesManagement.Candidate_Personal_Information" Title="Candidate_Personal_Information" %>
<%@ Register TagPrefix="uc" TagName="Attached_Documents_Control" Src="~/Resources/UIControls/Attached_Files_Control.ascx" %>
<%@ Register TagPrefix="uc" TagName="InterviewProgrammingControl" Src="~/Resources/UIControls/InterviewProgrammingControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PersonProcessHistoricalControl" Src="~/Resources/UIControls/PersonProcessHistoricalControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Personal_Information" Src="~/Resources/UIControls/Personal_Information.ascx" %>
<%@ Register TagPrefix="uc" TagName="PsychometricProgrammingControl" Src="~/Resources/UIControls/PsychometricProgrammingControl.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <sec:SecurityWebControl ID="securityWebControl" runat="server" />
        <asp:ImageButton ID="btnCandidatos" runat="server" OnClick="btnCandidatos_Click" />
        <asp:HiddenField ID="HdnIsEvento" runat="server" />
        <asp:HiddenField ID="hdnOrgLevBilingual" runat="server" />
        <asp:HiddenField ID="hdnOrgLevel" runat="server" />
        <ajaxToolkit:TabContainer ID="TabContainer1" runat="server" >
            <ajaxToolkit:TabPanel ID="TabPanel2" runat="server" HeaderText="TabPanel2"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <asp:Panel ID="pnlCandidateInformation" runat="server" ></asp:Panel>
        <asp:Label ID="lblCandidateInformationText" runat="server" />
        <asp:Label ID="lblCandidateNameText" runat="server" />
        <asp:Label ID="lblCandidateName" runat="server" />
        <asp:Label ID="lblPersonalIdentifierText" runat="server" />
        <asp:Label ID="lblPersonalIdentifier" runat="server" />
        <asp:Label ID="lblJobPositionText" runat="server" />
        <asp:Label ID="lblJobPosition" runat="server" />
        <asp:Label ID="lblAliasText" runat="server" />
        <asp:Label ID="lblAlias" runat="server" />
        <asp:Label ID="lblEstatusPersona" runat="server" />
        <asp:DropDownList ID="ddlEstatusPersona" runat="server" OnSelectedIndexChanged="ddlEstatusPersona_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Label ID="lblEstatusProceso" runat="server" />
        <asp:UpdatePanel ID="udpProcessStatus" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlEstatusProceso" runat="server" />
        <asp:Label ID="lblDictamen" runat="server" />
        <asp:DropDownList ID="ddlDictamen" runat="server"><asp:ListItem Text="Sin dictamen" Value="0" /><asp:ListItem Text="Recomendable" Value="1" /><asp:ListItem Text="No Recomendable" Value="2" /></asp:DropDownList>
        <asp:Button ID="btnSaveStatus" runat="server" OnClick="btnSaveStatus_Click" />
        <asp:UpdatePanel ID="upCtrlHistorico" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="updHistorico" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:PersonProcessHistoricalControl ID="CtrlHistorico" runat="server" />
        <asp:Button ID="btnCtrlHistoricoHidden" runat="server" OnClick="btnCtrlHistoricoHidden_Click" />
        <asp:Button ID="btnRetake" runat="server" OnClick="btnRetake_Click" />
        <asp:Button ID="btnRefresh" runat="server" OnClick="btnRefresh_Click" />
        <ajaxToolkit:TabContainer ID="tabPersonProcesses" runat="server" >
            <ajaxToolkit:TabPanel ID="tabPsi" runat="server" HeaderText="tabPsi"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tabEnt" runat="server" HeaderText="tabEnt"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="TabPanel3" runat="server" HeaderText="TabPanel3"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="TabPanel4" runat="server" HeaderText="TabPanel4"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <asp:UpdatePanel ID="udpRetake" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:PsychometricProgrammingControl ID="PsicometricProgrammingControl" runat="server" />
        <asp:UpdatePanel ID="udpInterviewControl" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:InterviewProgrammingControl ID="InterviewProgramingControl" runat="server" />
        <uc:Personal_Information ID="Personal_info" runat="server" />
        <asp:Button ID="btnHideFilter" runat="server" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="fmodalMessage" runat="server" TargetControlID="fmodalMessageTarget" />
        <asp:UpdatePanel ID="UpdAttached" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:Attached_Documents_Control ID="ctrlAddDocuments" runat="server" />
        <asp:HiddenField ID="hdfAvailableWP" runat="server" />
        <asp:Button ID="fmodalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.SharedDocumentsView" Title="SharedDocumentsView" %>
<%@ Register TagPrefix="uc" TagName="ReportSection" Src="~/Resources/UIControls/ReportSection.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserColumnsDocumentsControl" Src="~/Resources/UIControls/UserColumnsDocumentsControl.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <sec:SecurityWebControl ID="securityWebControl" runat="server" />
        <asp:UpdatePanel ID="upaSharedDocuments" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnColumnsConfig" runat="server" />
        <asp:Button ID="btnPrintList" runat="server" />
        <asp:Label ID="lblTotalRows" runat="server" />
        <uc:ReportSection ID="ucReportSection" runat="server" />
        <asp:Repeater ID="rptSharedDocuments" runat="server" OnItemDataBound="rptSharedDocuments_ItemDataBound" >
            <ItemTemplate>
                <asp:GridView ID="gdvSharedDocuments" runat="server" OnRowDataBound="gdvSharedDocuments_RowDataBound" OnRowCreated="gdvSharedDocuments_RowCreated" />
                <asp:Label ID="lblVacancyName" runat="server" />
                <asp:ImageButton ID="ibtnCurriculum" runat="server" />
                <asp:Repeater ID="rptDV" runat="server" />
                <asp:Repeater ID="rptPSI" runat="server" />
                <asp:Repeater ID="rptCOM" runat="server" />
                <asp:Repeater ID="rptENT" runat="server" />
                <asp:Repeater ID="rptCV" runat="server" />
                <asp:LinkButton ID="lnkCV" runat="server" />
                <asp:LinkButton ID="lnkDV" runat="server" />
                <asp:LinkButton ID="lnkReport" runat="server" />
                <asp:LinkButton ID="lnkCOMP" runat="server" />
                <asp:LinkButton ID="lnkEntrevista" runat="server" />
            </ItemTemplate>
        </asp:Repeater>
        <asp:Button ID="btnHide" runat="server" OnClick="btnHide_Click" />
        <asp:Panel ID="pnlUserColumns" runat="server" ></asp:Panel>
        <uc:UserColumnsDocumentsControl ID="usrColumnsControl" runat="server" />
        <asp:UpdatePanel ID="udpUserColumnsConfiguration" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnSaveConfiguration" runat="server" OnClick="btnSaveConfiguration_Click" />
        <asp:Button ID="btnCancelConfiguration" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modUserColumns" runat="server" TargetControlID="modUserColumnsTarget" PopupControlID="pnlUserColumns" />
        <asp:Button ID="lnkMockUserColumns" runat="server" />
        <asp:Button ID="modUserColumnsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btnReportList" runat="server" Text="btnReportList" OnClick="btnReportList_Click" CausesValidation="false" />
</asp:Content>

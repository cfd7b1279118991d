<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.BetaCapture" Title="BetaCapture" %>
<%@ Register TagPrefix="uc" TagName="BetaCaptureControl" Src="~/CustomControls/BetaCaptureControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="BetaCaptureTask2" Src="~/CustomControls/BetaCaptureTask2.ascx" %>
<%@ Register TagPrefix="uc" TagName="BetaCaptureTask5" Src="~/CustomControls/BetaCaptureTask_5.ascx" %>
<%@ Register TagPrefix="uc" TagName="RedirectCapturePages" Src="~/CustomControls/RedirectCapturePages.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblTestTitle" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Literal ID="ltlAnswersJS" runat="server" />
        <uc:RedirectCapturePages ID="RedirectControl" runat="server" />
        <asp:ImageButton ID="btnCalculate" runat="server" OnClick="btnCalculate_Click" />
        <mula:MuLaButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <mula:MuLaButton ID="btnClear" runat="server" OnClick="btnClear_Click" />
        <asp:ImageButton ID="btnUnlock" runat="server" OnClick="btnUnlock_Click" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="LblName" runat="server" />
        <ajaxToolkit:TabContainer ID="tcnSections" runat="server" >
            <ajaxToolkit:TabPanel ID="tpnTask1" runat="server" HeaderText="tpnTask1"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask2" runat="server" HeaderText="tpnTask2"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask3" runat="server" HeaderText="tpnTask3"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask4" runat="server" HeaderText="tpnTask4"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask5" runat="server" HeaderText="tpnTask5"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask6" runat="server" HeaderText="tpnTask6"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <uc:BetaCaptureControl ID="bctTask1" runat="server" />
        <uc:BetaCaptureTask2 ID="bctTask2" runat="server" />
        <uc:BetaCaptureControl ID="bctTask3" runat="server" />
        <uc:BetaCaptureControl ID="bctTask4" runat="server" />
        <uc:BetaCaptureTask5 ID="bctTask5" runat="server" />
        <uc:BetaCaptureControl ID="bctTask6" runat="server" />
        <asp:UpdatePanel ID="udpAutoSave" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnAutoSave" runat="server" OnClick="btnAutoSave_Click" />
        <asp:Literal ID="LTSetDisable" runat="server" />
</asp:Content>

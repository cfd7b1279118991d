<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Minoza.Application.ProcessTracking.RavenCapture" Title="RavenCapture" %>
<%@ Register TagPrefix="uc" TagName="RavenCaptureControl" Src="~/CustomControls/RavenCaptureControl.ascx" %>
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
        </ajaxToolkit:TabContainer>
        <uc:RavenCaptureControl ID="bctTaskRav" runat="server" />
        <asp:UpdatePanel ID="udpAutoSave" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnAutoSave" runat="server" OnClick="btnAutoSave_Click" />
        <asp:Literal ID="LTSetDisable" runat="server" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.BarsitCapture" Title="BarsitCapture" %>
<%@ Register TagPrefix="uc" TagName="BarsitCaptureTask" Src="~/CustomControls/BarsitCaptureTask.ascx" %>
<%@ Register TagPrefix="uc" TagName="RedirectCapturePages" Src="~/CustomControls/RedirectCapturePages.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblTestTitle" runat="server" />
        <asp:Literal ID="ltlAnswersJS" runat="server" />
        <uc:RedirectCapturePages ID="RedirectControl" runat="server" />
        <mula:MuLaButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <mula:MuLaButton ID="btnCalcular" runat="server" />
        <mula:MuLaButton ID="btnSaveUnfinished" runat="server" />
        <mula:MuLaButton ID="btnClear" runat="server" OnClick="btnClear_Click" />
        <asp:ImageButton ID="btnUnlock" runat="server" OnClick="btnUnlock_Click" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="LblName" runat="server" />
        <asp:UpdatePanel ID="updCtrlBarsitCapture" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:BarsitCaptureTask ID="bctTask1" runat="server" />
        <asp:UpdatePanel ID="udpAutoSave" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnAutoSave" runat="server" OnClick="btnAutoSave_Click" />
        <mula:MuLaHidden ID="hdnWithoutFinish" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerAllQuestions" runat="server" />
        <mula:MuLaHidden ID="hdnValidateQuestionNum" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerDifferent" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerDifferentLetter" runat="server" />
        <mula:MuLaHidden ID="hdnValidValues" runat="server" />
        <asp:Literal ID="LTSetDisable" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="btnCalculate" runat="server" Text="btnCalculate" OnClick="btnCalculate_Click" CausesValidation="false" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="ZalviTor.ProcessTracking.CandidatesManagement.WonderlicCapture" Title="WonderlicCapture" %>
<%@ Register TagPrefix="uc" TagName="RedirectCapturePages" Src="~/CustomControls/RedirectCapturePages.ascx" %>
<%@ Register TagPrefix="uc" TagName="WonderlicCaptureTask" Src="~/CustomControls/WonderlicCaptureTask.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblTestTitle" runat="server" />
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
        <uc:WonderlicCaptureTask ID="bctTask1" runat="server" />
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
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.CPShortCapture" Title="CPShortCapture" %>
<%@ Register TagPrefix="uc" TagName="RedirectCapturePages" Src="~/CustomControls/RedirectCapturePages.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblTestTitle" runat="server" />
        <asp:Literal ID="ltlAnswersJS" runat="server" />
        <uc:RedirectCapturePages ID="RedirectControl" runat="server" />
        <mula:MuLaButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <mula:MuLaButton ID="btnSaveUnfinished" runat="server" OnClick="btnSaveUnfinished_Click" />
        <mula:MuLaButton ID="btnClear" runat="server" OnClick="btnClear_Click" />
        <asp:ImageButton ID="btnDesbloqueo" runat="server" OnClick="btnDesbloqueo_Click" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="LblName" runat="server" />
        <asp:Label ID="LblC" runat="server" />
        <asp:Label ID="lblShortInstruct" runat="server" />
        <asp:Label ID="lblBinaryWordTrue" runat="server" />
        <asp:Label ID="lblBinaryWordFalse" runat="server" />
        <asp:Repeater ID="repAnswersQuestions" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:Label ID="lblPreviousPage" runat="server" />
        <asp:Label ID="lblPage1" runat="server" />
        <asp:Label ID="lblPage2" runat="server" />
        <asp:Label ID="lblPage3" runat="server" />
        <asp:Label ID="lblNextPage" runat="server" />
        <asp:Label ID="lblgo" runat="server" />
        <asp:UpdatePanel ID="udpAutoSave" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnAutoSave" runat="server" OnClick="btnAutoSave_Click" />
        <mula:MuLaLabel ID="lblSavingData" runat="server" />
        <asp:HiddenField ID="hdnSectionID" runat="server" />
        <asp:HiddenField ID="hdnSectionPos" runat="server" />
        <asp:HiddenField ID="hdnNumQuestions" runat="server" />
        <asp:HiddenField ID="hdnCandidateSex" runat="server" />
        <asp:HiddenField ID="hdnCurrentPage" runat="server" />
        <mula:MuLaHidden ID="hdnWithoutFinish" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerAllQuestions" runat="server" />
        <mula:MuLaHidden ID="hdnValidateQuestionNum" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerDifferent" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerDifferentLetter" runat="server" />
        <mula:MuLaHidden ID="hdnValidValues" runat="server" />
        <asp:Literal ID="LTSetDisable" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
</asp:Content>

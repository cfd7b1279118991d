<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.GordonCapture" Title="GordonCapture" %>
<%@ Register TagPrefix="uc" TagName="RedirectCapturePages" Src="~/CustomControls/RedirectCapturePages.ascx" %>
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
            <ajaxToolkit:TabPanel ID="tpnTask2" runat="server" HeaderText="tpnTask2"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <asp:Label ID="lblShortInstruct" runat="server" />
        <asp:Repeater ID="rptAnswers" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:Label ID="lblShortInstruct2" runat="server" />
        <asp:Repeater ID="rptAnswers2" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:UpdatePanel ID="udpAutoSave" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnAutoSave" runat="server" OnClick="btnAutoSave_Click" />
        <asp:HiddenField ID="hdnSectionID" runat="server" />
        <asp:HiddenField ID="hdnSectionPos" runat="server" />
        <asp:HiddenField ID="hdnSectionID2" runat="server" />
        <asp:HiddenField ID="hdnSectionPos2" runat="server" />
        <mula:MuLaHidden ID="hdnWithoutFinish" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerAllQuestions" runat="server" />
        <mula:MuLaHidden ID="hdnValidateQuestionNum" runat="server" />
        <mula:MuLaHidden ID="hdnAnswerDifferent" runat="server" />
        <mula:MuLaHidden ID="hdnValidValues" runat="server" />
        <asp:Literal ID="LTSetDisable" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.TermanCapture" Title="TermanCapture" %>
<%@ Register TagPrefix="uc" TagName="RedirectCapturePages" Src="~/CustomControls/RedirectCapturePages.ascx" %>
<%@ Register TagPrefix="uc" TagName="TermanCaptureTask" Src="~/CustomControls/TermanCaptureTask.ascx" %>
<%@ Register TagPrefix="uc" TagName="TermanCaptureTask10" Src="~/CustomControls/TermanCaptureTask10.ascx" %>
<%@ Register TagPrefix="uc" TagName="TermanCaptureTask3" Src="~/CustomControls/TermanCaptureTask3.ascx" %>
<%@ Register TagPrefix="uc" TagName="TermanCaptureTask4" Src="~/CustomControls/TermanCaptureTask4.ascx" %>
<%@ Register TagPrefix="uc" TagName="TermanCaptureTask5" Src="~/CustomControls/TermanCaptureTask5.ascx" %>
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
            <ajaxToolkit:TabPanel ID="tpnTask3" runat="server" HeaderText="tpnTask3"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask4" runat="server" HeaderText="tpnTask4"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask5" runat="server" HeaderText="tpnTask5"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask6" runat="server" HeaderText="tpnTask6"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask7" runat="server" HeaderText="tpnTask7"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask8" runat="server" HeaderText="tpnTask8"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask9" runat="server" HeaderText="tpnTask9"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
            <ajaxToolkit:TabPanel ID="tpnTask10" runat="server" HeaderText="tpnTask10"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
        </ajaxToolkit:TabContainer>
        <uc:TermanCaptureTask ID="bctTask1" runat="server" />
        <uc:TermanCaptureTask ID="bctTask2" runat="server" />
        <uc:TermanCaptureTask3 ID="bctTask3" runat="server" />
        <uc:TermanCaptureTask4 ID="bctTask4" runat="server" />
        <uc:TermanCaptureTask5 ID="bctTask5" runat="server" />
        <uc:TermanCaptureTask3 ID="bctTask6" runat="server" />
        <uc:TermanCaptureTask ID="bctTask7" runat="server" />
        <uc:TermanCaptureTask3 ID="bctTask8" runat="server" />
        <uc:TermanCaptureTask ID="bctTask9" runat="server" />
        <uc:TermanCaptureTask10 ID="bctTask10" runat="server" />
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

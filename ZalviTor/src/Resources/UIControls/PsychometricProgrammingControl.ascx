<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.PsychometricProgrammingControl" %>
<%@ Register TagPrefix="uc" TagName="ReportSection" Src="~/Resources/UIControls/ReportSection.ascx" %>
<asp:UpdatePanel ID="udp" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<uc:ReportSection ID="ucReportSection" runat="server" />
<asp:Label ID="lblInteractiveAccessText" runat="server" />
<asp:Label ID="lblInteractiveAccess" runat="server" />
<asp:UpdatePanel ID="updApplication" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lblApplication" runat="server" />
<asp:RadioButtonList ID="rdlLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblLanguage_SelectedIndexChanged"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:RadioButtonList>
<div id="DivShowCalculateMessage" runat="server"></div>
<div id="DivShowCalculateExamMessage" runat="server"></div>
<div id="DivShowNoParrilla" runat="server"></div>
<asp:ImageButton ID="imgAccesInt" runat="server" OnClick="imgAccesInt_Click" />
<asp:ImageButton ID="imgTreeReport" runat="server" OnClick="imgTreeReport_Click" />
<asp:ImageButton ID="imgCalculateComp" runat="server" OnClick="imgCalculateComp_Click" />
<asp:ImageButton ID="lnkCompetenceReport" runat="server" />
<ajaxToolkit:PopupControlExtender ID="pceCOMPI" runat="server" TargetControlID="pceCOMPITarget" />
<asp:Panel ID="pnlReportesCompetenciaInd" runat="server" ></asp:Panel>
<asp:Label ID="Label1" runat="server" />
<asp:ImageButton ID="ImageButton1" runat="server" />
<asp:LinkButton ID="LinkButton1" runat="server" />
<asp:ImageButton ID="ImageButton2" runat="server" />
<asp:LinkButton ID="LinkButton2" runat="server" />
<asp:ImageButton ID="imgBCompIngles" runat="server" />
<asp:LinkButton ID="lnkbCompIngles" runat="server" />
<asp:ImageButton ID="imgbWordEng" runat="server" />
<asp:LinkButton ID="lnkbWordEng" runat="server" />
<asp:ImageButton ID="lnkCompetencesEvaluate" runat="server" />
<ajaxToolkit:PopupControlExtender ID="pceCOMPI2" runat="server" TargetControlID="pceCOMPI2Target" />
<asp:Panel ID="pnlReportesCompetenciaInd2" runat="server" ></asp:Panel>
<asp:Label ID="Label2" runat="server" />
<asp:ImageButton ID="imgEvaluateReportPdf" runat="server" />
<asp:LinkButton ID="LnkEvaluateReportPdf" runat="server" />
<asp:ImageButton ID="imgEvaluateReportWord" runat="server" />
<asp:LinkButton ID="LnkEvaluateReportWord" runat="server" />
<asp:ImageButton ID="imgbPdfCompe" runat="server" />
<asp:LinkButton ID="lnkPdfCompe" runat="server" />
<asp:ImageButton ID="imgbWordCompe" runat="server" />
<asp:LinkButton ID="lnkbWordCompe" runat="server" />
<asp:ImageButton ID="lnkIntegralReport" runat="server" />
<ajaxToolkit:PopupControlExtender ID="ppeReportFormats" runat="server" TargetControlID="ppeReportFormatsTarget" PopupControlID="pnlReportFormats" />
<asp:Panel ID="pnlReportFormats" runat="server" ></asp:Panel>
<asp:Label ID="lblFileFormatText" runat="server" />
<asp:ImageButton ID="lnkMMPIPdfReport" runat="server" />
<asp:LinkButton ID="lnkPDF" runat="server" />
<asp:ImageButton ID="lnkMMPIWordReport" runat="server" />
<asp:LinkButton ID="lnkWord" runat="server" />
<asp:ImageButton ID="imgPdfIntegral" runat="server" />
<asp:LinkButton ID="lnkPdfIntegral" runat="server" />
<asp:ImageButton ID="imgbWordIntegral" runat="server" />
<asp:LinkButton ID="lnkbWordIntegral" runat="server" />
<asp:ImageButton ID="imgSaveProgramming" runat="server" OnClick="imgSaveProgramming_Click" />
<asp:HiddenField ID="hdnTestData" runat="server" />
<asp:HiddenField ID="hdnCurrentTestID" runat="server" />
<asp:GridView ID="dtgTest" runat="server" OnRowDataBound="dtgTest_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:HiddenField ID="hdnTestID" runat="server" Value='<%# Eval("id_prueba") %>' />
        <asp:HiddenField ID="hdnExamID" runat="server" Value='<%# Eval("id_examen_persona") %>' />
        <asp:RadioButtonList ID="rblCaptureMode" runat="server"><asp:ListItem Value="True" /><asp:ListItem Value="False" /></asp:RadioButtonList>
        <asp:ImageButton ID="imgReport" runat="server" />
        <asp:LinkButton ID="lnkDataReport" runat="server" CommandName="DATA_REPORT" OnCommand="OnCommand" />
        <asp:Label ID="lblCaptureMode" runat="server" />
        <asp:Label ID="lblEstatus" runat="server" />
        <asp:ImageButton ID="imgDeactiveTest" runat="server" />
        <asp:ImageButton ID="imgDeleteTest" runat="server" />
        <asp:Panel ID="pnlFileFormats" runat="server" />
        <ajaxToolkit:PopupControlExtender ID="popFileFormats" runat="server" />
        <asp:HyperLink ID="lnkProtocolImpression" runat="server" />
        <asp:HyperLink ID="lnkProtocol" runat="server" />
        <asp:HyperLink ID="lnkQuestionnaire" runat="server" />
        <asp:HyperLink ID="lnkProtocolIngles" runat="server" />
        <asp:HyperLink ID="lnkQuestionnaireIngles" runat="server" />
        <asp:CheckBox ID="cbRequerida" runat="server" />
        <asp:HyperLink ID="lnkTest" runat="server" />
        <asp:Label ID="lblTest" runat="server" />
        <ajaxToolkit:PopupControlExtender ID="popProtocols" runat="server" />
        <asp:Panel ID="pnlProtocols" runat="server" />
    </ItemTemplate></asp:TemplateField><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /></Columns>
</asp:GridView>
<asp:GridView ID="dtgProfileTests" runat="server" OnRowDataBound="dtgProfileTests_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:HiddenField ID="hdnTestID" runat="server" Value='<%# Eval("id_prueba") %>' />
        <asp:RadioButtonList ID="rblCaptureMode" runat="server"><asp:ListItem Value="True" /><asp:ListItem Value="False" /></asp:RadioButtonList>
        <asp:ImageButton ID="imgDeactiveTest" runat="server" />
        <asp:ImageButton ID="imgDeleteTest" runat="server" />
        <asp:Panel ID="pnlFileFormats" runat="server" />
        <ajaxToolkit:PopupControlExtender ID="popFileFormats" runat="server" />
        <asp:HyperLink ID="lnkProtocolImpression" runat="server" />
        <asp:HyperLink ID="lnkProtocol" runat="server" />
        <asp:HyperLink ID="lnkQuestionnaire" runat="server" />
        <ajaxToolkit:PopupControlExtender ID="popProtocols" runat="server" />
        <asp:Panel ID="pnlProtocols" runat="server" />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Panel ID="pnlAdditionalTestsPanel" runat="server" ></asp:Panel>
<asp:Label ID="lblAdditionalTestText" runat="server" />
<asp:Panel ID="pnlAddTests" runat="server" ></asp:Panel>
<asp:Label ID="lblTestText" runat="server" />
<asp:HiddenField ID="hdnTestSelectedforAdd" runat="server" />
<asp:UpdatePanel ID="udpAdditionalTestsCombo" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:DropDownList ID="ddlTests" runat="server" OnSelectedIndexChanged="ddlTests_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblCaptureModeText" runat="server" />
<asp:RadioButtonList ID="rblCaptureMode" runat="server"><asp:ListItem Value="True" /><asp:ListItem Value="False" /></asp:RadioButtonList>
<asp:Button ID="btnAddTest" runat="server" OnClick="btnAddTest_Click" />
<asp:Button ID="btnMock" runat="server" />
<asp:Panel ID="pnlMessage" runat="server" ></asp:Panel>
<asp:Label ID="lblAlertMessage" runat="server" />
<asp:Button ID="btnClose" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="mpeMessage" runat="server" TargetControlID="mpeMessageTarget" PopupControlID="pnlMessage" />
<asp:HiddenField ID="hdnWrite" runat="server" />
<asp:HiddenField ID="hdfVacancyStatusID" runat="server" />
<asp:HiddenField ID="hdfCandidateStatusID" runat="server" />
<asp:HiddenField ID="hdfRejectedCandidate" runat="server" />
<asp:HiddenField ID="hdfScoreReportVisible" runat="server" />
<asp:HiddenField ID="hdnIsClosedProcess" runat="server" />
<asp:HiddenField ID="hdnPersonStatusID" runat="server" />
<asp:HiddenField ID="hdnShowCalculateComp" runat="server" />
<asp:HiddenField ID="hdnOrgLevel" runat="server" />
<asp:HiddenField ID="hdnOrgLevBilingual" runat="server" />
<asp:HiddenField ID="hdnJobPosition" runat="server" />
<asp:Button ID="btnHideButton" runat="server" />
<asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
<asp:Label ID="lblMessage" runat="server" />
<asp:Image ID="imgLoader" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="modalMessageTarget" PopupControlID="pnlMessage" />
<asp:LinkButton ID="lnkMod" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modCredentials" runat="server" TargetControlID="modCredentialsTarget" />
<asp:Panel ID="credencialesInteractive" runat="server" ></asp:Panel>
<asp:Label ID="Label4" runat="server" />
<asp:TextBox ID="txbUser" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:TextBox ID="txbPassword" runat="server" />
<asp:Button ID="btnContinuar" runat="server" />
<asp:Button ID="btnCancelar" runat="server" />
<asp:Button ID="pceCOMPITarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="pceCOMPI2Target" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="ppeReportFormatsTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="mpeMessageTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="modalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="modCredentialsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btnCancelarButton" runat="server" Text="btnCancelar" OnClick="btnCancelar_Clic" CausesValidation="false" />
        <asp:Button ID="btnContinuarButton" runat="server" Text="btnContinuar" OnClick="btnContinuar_Clic" CausesValidation="false" />

<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.GeneralPsychometricProgramming" %>
<asp:HiddenField ID="HdnItemsNumber" runat="server" />
<asp:HiddenField ID="hdnPersonProcessID" runat="server" />
<asp:HiddenField ID="hdnIsClosedProcess" runat="server" />
<asp:HiddenField ID="hdnIsMultipleProgramming" runat="server" />
<asp:HiddenField ID="hdnPersonStatusID" runat="server" />
<asp:HiddenField ID="hdnForConsultancy" runat="server" />
<asp:HiddenField ID="hdnInteractiveCounter" runat="server" />
<asp:HiddenField ID="hdnOrgLevel" runat="server" />
<asp:HiddenField ID="hdnOrgLevBilingual" runat="server" />
<asp:Image ID="imgGifLoading" runat="server" />
<asp:CheckBox ID="chkLogin" runat="server" OnCheckedChanged="chkLogin_CheckedChanged" AutoPostBack="true" />
<asp:UpdatePanel ID="updUser" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pnlUsuarioPass" runat="server" ></asp:Panel>
<asp:TextBox ID="txtUser" runat="server" OnTextChanged="txtUser_TextChanged" AutoPostBack="true" />
<asp:RequiredFieldValidator ID="rfvUser" runat="server" ValidationGroup="rfvUser" ErrorMessage="*" ControlToValidate="txtUser" />
<asp:TextBox ID="txtPassword" runat="server" />
<asp:RequiredFieldValidator ID="rfvPassword" runat="server" ValidationGroup="rfvPassword" ErrorMessage="*" ControlToValidate="txtPassword" />
<asp:Label ID="lblApplication" runat="server" />
<asp:RadioButtonList ID="rdlLanguage" runat="server" />
<asp:UpdatePanel ID="udpPsiProgrammingControl" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hdnCurrentPP" runat="server" />
<asp:HiddenField ID="hdnSelectedTest" runat="server" />
<asp:HiddenField ID="hdnJobPosition" runat="server" />
<asp:GridView ID="dtgTests" runat="server" OnRowDataBound="dtgTests_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:RadioButtonList ID="rblCaptureMode" runat="server" OnSelectedIndexChanged="rblCaptureMode_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Label ID="lblResumeTest" runat="server" />
    </ItemTemplate></asp:TemplateField><asp:TemplateField /><asp:TemplateField /></Columns>
</asp:GridView>
        <asp:Button ID="btnSetGeneralOptions" runat="server" Text="btnSetGeneralOptions" OnClick="btnSetGeneralOptions_Click" CausesValidation="false" />
        <asp:Button ID="btnResetOptions" runat="server" Text="btnResetOptions" OnClick="btnResetOptions_Click" CausesValidation="false" />

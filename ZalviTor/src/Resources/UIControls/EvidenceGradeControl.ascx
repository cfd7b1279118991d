<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.EvidenceGradeControl" %>
<asp:UpdatePanel ID="udpEvidenceGrade" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="Label2" runat="server" />
<asp:DropDownList ID="ddl_grade" runat="server" />
<asp:Label ID="lbl_Description" runat="server" />
<asp:TextBox ID="txt_Description" runat="server" />
<asp:RequiredFieldValidator ID="rfvFolderName" runat="server" ValidationGroup="rfvFolderName" ErrorMessage="*" ControlToValidate="rfvFolderNameTarget" />
<asp:GridView ID="dtgEvidenceGrade" runat="server" OnRowCommand="dtgEvidenceGrade_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:Label ID="lbl_value" runat="server" />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:ImageButton ID="btnSaveEvidenceGrade" runat="server" />
<asp:ImageButton ID="btnCancelEvidenceGrade" runat="server" />
<asp:HiddenField ID="hdnModelID" runat="server" />
<asp:HiddenField ID="hdnEvidenceGradeID" runat="server" />
<asp:ValidationSummary ID="sumFavoritesSummaryValidation" runat="server" />
<asp:TextBox ID="rfvFolderNameTarget" runat="server" style="display:none" />
        <asp:Button ID="btnGradeEvidenceSave" runat="server" Text="btnGradeEvidenceSave" OnClick="btnGradeEvidenceSave_Click" CausesValidation="false" />

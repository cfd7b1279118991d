<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.InterviewSuggestionControl" %>
<asp:UpdatePanel ID="udpFavorites" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ValidationSummary ID="sumFavoritesSummaryValidation" runat="server" />
<asp:Label ID="lblTipoConsejo" runat="server" />
<asp:DropDownList ID="ddlTypeSuggestion" runat="server" OnSelectedIndexChanged="ddlTypeSuggestion_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lbl_Description" runat="server" />
<asp:TextBox ID="txt_Description" runat="server" />
<asp:RequiredFieldValidator ID="rfvFolderName" runat="server" ValidationGroup="rfvFolderName" ErrorMessage="*" ControlToValidate="rfvFolderNameTarget" />
<asp:GridView ID="dtgSuggestionList" runat="server" OnRowCommand="dtgSuggestionList_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:ImageButton ID="btnSaveSuggestion" runat="server" OnClick="btnSaveSuggestion_Click" />
<asp:ImageButton ID="btnCancelSuggestions" runat="server" />
<asp:HiddenField ID="hdnInterviewSuggestionID" runat="server" />
<asp:HiddenField ID="hdnModelID" runat="server" />
<asp:TextBox ID="rfvFolderNameTarget" runat="server" style="display:none" />

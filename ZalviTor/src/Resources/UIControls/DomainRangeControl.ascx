<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.DomainRangeControl" %>
<asp:UpdatePanel ID="udpFavorites" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="Label2" runat="server" />
<asp:DropDownList ID="ddl_rango" runat="server" />
<asp:Label ID="lbl_Description" runat="server" />
<asp:TextBox ID="txt_Description" runat="server" />
<asp:RequiredFieldValidator ID="rfvFolderName" runat="server" ValidationGroup="rfvFolderName" ErrorMessage="*" ControlToValidate="rfvFolderNameTarget" />
<asp:GridView ID="dtgDomainRange" runat="server" OnRowCommand="dtgDomainRange_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:Label ID="lbl_value" runat="server" />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:ImageButton ID="btnDomainRange" runat="server" OnClick="btnDomainRange_Click" />
<asp:ImageButton ID="btnCancelDomainRange" runat="server" />
<asp:HiddenField ID="hf_DomainRangeID" runat="server" />
<asp:HiddenField ID="hf_ModelID" runat="server" />
<asp:ValidationSummary ID="sumFavoritesSummaryValidation" runat="server" />
<asp:TextBox ID="rfvFolderNameTarget" runat="server" style="display:none" />

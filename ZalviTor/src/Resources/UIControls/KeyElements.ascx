<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.KeyElements" %>
<asp:UpdatePanel ID="udpFavorites" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lblCompetenceName" runat="server" />
<asp:Label ID="lbl_competence" runat="server" />
<asp:Label ID="lbl_Description" runat="server" />
<asp:TextBox ID="txt_Description" runat="server" />
<asp:RequiredFieldValidator ID="rfvFolderName" runat="server" ValidationGroup="rfvFolderName" ErrorMessage="*" ControlToValidate="rfvFolderNameTarget" />
<asp:Label ID="Label1" runat="server" />
<asp:CheckBox ID="cbActivo" runat="server" />
<asp:GridView ID="dtgKeyElementList" runat="server" OnRowCommand="dtgKeyElementList_RowCommand" OnRowDataBound="dtgKeyElementList_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:ImageButton ID="ImgStatus" runat="server" />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:ImageButton ID="btnCancelCompetenceQKeyElement" runat="server" />
<asp:ImageButton ID="btnSaveKeyElement" runat="server" OnClick="btnSaveKeyElement_Click" />
<asp:ValidationSummary ID="sumFavoritesSummaryValidation" runat="server" />
<asp:HiddenField ID="hf_KeyElementID" runat="server" />
<asp:HiddenField ID="hf_CompetenceId" runat="server" />
<asp:TextBox ID="rfvFolderNameTarget" runat="server" style="display:none" />

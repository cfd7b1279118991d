<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.CompetenceDescriptorControl" %>
<asp:UpdatePanel ID="udpCompetenceDescriptor" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lbl_competence" runat="server" />
<asp:Label ID="lblCompetenceName" runat="server" />
<asp:Label ID="lblDescriptorTitle" runat="server" />
<asp:TextBox ID="txt_range_3" runat="server" />
<asp:RequiredFieldValidator ID="rfvFavoriteName" runat="server" ValidationGroup="rfvFavoriteName" ErrorMessage="*" ControlToValidate="rfvFavoriteNameTarget" />
<asp:Label ID="Label5" runat="server" />
<asp:DropDownList ID="ddlLevels" runat="server" OnSelectedIndexChanged="ddlLevels_SelectedIndexChanged" AutoPostBack="true" />
<asp:CheckBox ID="cb_Todos" runat="server" OnCheckedChanged="cb_Todos_CheckedChanged" AutoPostBack="true" />
<asp:Label ID="Label2" runat="server" />
<asp:DropDownList ID="ddl_Range" runat="server" />
<asp:GridView ID="dtgDescriptorList" runat="server" OnRowCommand="dtgDescriptorList_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:ImageButton ID="btnSave" runat="server" />
<asp:ImageButton ID="btnCancelCompetenceDescriptions" runat="server" />
<asp:ValidationSummary ID="sumFavoritesSummaryValidation" runat="server" />
<asp:HiddenField ID="hf_BoundDescriptorId" runat="server" />
<asp:HiddenField ID="hf_title_range" runat="server" />
<asp:HiddenField ID="hdnCompanyID" runat="server" />
<asp:HiddenField ID="hdnCompetenceID" runat="server" />
<asp:TextBox ID="rfvFavoriteNameTarget" runat="server" style="display:none" />
        <asp:Button ID="btnSaveDescriptor" runat="server" Text="btnSaveDescriptor" OnClick="btnSaveDescriptor_Click" CausesValidation="false" />

<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.Events" %>
<asp:HiddenField ID="HdnActionType" runat="server" />
<asp:HiddenField ID="HdnVacancyID" runat="server" />
<asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
<asp:Button ID="btnGuardar" runat="server" OnClick="btnGuardar_Click" />
<asp:CheckBox ID="cbPrivate" runat="server" OnCheckedChanged="cbPrivate_CheckedChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddlPersonas" runat="server" />
<asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
<asp:GridView ID="gvEventos" runat="server" OnRowCommand="gvEventos_RowCommand" OnSorting="gvEventos_Sorting" OnRowDataBound="gvEventos_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:ImageButton ID="imgHabilitar" runat="server" />
        <asp:ImageButton ID="imgEdit" runat="server" />
        <asp:HyperLink ID="HlkEvento" runat="server" />
    </ItemTemplate></asp:TemplateField><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /></Columns>
</asp:GridView>
<asp:GridView ID="gvPeopleAssociated" runat="server" OnRowCommand="gvPeopleAssociated_RowCommand" OnRowDataBound="gvPeopleAssociated_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdnCampo" runat="server" />
<asp:HiddenField ID="hdnCompany" runat="server" />
<asp:HiddenField ID="hdnCurrentPage" runat="server" />
<asp:HiddenField ID="hdnFiltersEvents" runat="server" />
<asp:HiddenField ID="hdnFoundRegisters" runat="server" />
<asp:HiddenField ID="hdnOrder" runat="server" />
<asp:Image ID="imgAddPerson" runat="server" OnClick="imgAddPerson_Click" />
<asp:Label ID="lblFoundRegisters" runat="server" />
<asp:Label ID="lblPersona" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modal_Mensaje" runat="server" TargetControlID="modal_MensajeTarget" />
<asp:Panel ID="pnlEventsList" runat="server" ></asp:Panel>
<asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
<asp:TextBox ID="txtNombre" runat="server" />
<asp:UpdatePanel ID="upEventos" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updBtnGuardar" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="modal_MensajeTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btnCancelar" runat="server" Text="btnCancelar" OnClick="btnCancelar_Click" CausesValidation="false" />
        <asp:Button ID="btnOk" runat="server" Text="btnOk" OnClick="btnOk_Click" CausesValidation="false" />

<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Catalogs_Organization_Level" Title="Catalogs_Organization_Level" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:ImageButton ID="btnSaveParameters" runat="server" />
        <asp:Button ID="btn_target" runat="server" />
        <asp:UpdatePanel ID="up_Add_edit" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CustomValidator ID="val_Name" runat="server" OnServerValidate="Val_Name_Validate" ValidationGroup="val_Name" ErrorMessage="*" />
        <asp:Label ID="lbl_nombre_" runat="server" />
        <asp:TextBox ID="tb_Nombre" runat="server" />
        <asp:Label ID="lblbased" runat="server" />
        <asp:DropDownList ID="ddlOrganizationLevels" runat="server" />
        <asp:CheckBox ID="chkTodos" runat="server" OnCheckedChanged="chkTodos_CheckedChanged" AutoPostBack="true" />
        <asp:Label ID="lblDescripcion" runat="server" />
        <asp:TextBox ID="tb_Descripcion" runat="server" />
        <asp:CheckBox ID="cb_Activo" runat="server" />
        <asp:CheckBox ID="cb_Publico" runat="server" />
        <asp:ImageButton ID="btnGuardarNivel" runat="server" />
        <asp:ImageButton ID="btn_Close" runat="server" />
        <asp:UpdatePanel ID="up_Niveles" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnl_CurrentOrganizationalLevels" runat="server" ></asp:Panel>
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblRegistros_Encontrados" runat="server" />
        <asp:GridView ID="gv_CurrentOrganizationLevels" runat="server" OnPageIndexChanging="gv_CurrentOrganizationLevels_PageIndexChanging" OnRowDataBound="gv_CurrentOrganizationLevels_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:ImageButton ID="imgEstatus" runat="server" />
                <asp:LinkButton ID="lbl_Nivel_Organizacional" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:HiddenField ID="hf_Nivel_Organizacional" runat="server" />
        <asp:HiddenField ID="hf_Genericos" runat="server" />
        <asp:CheckBox ID="cb_GenericsCurrent" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="btnGuardar" runat="server" Text="btnGuardar" OnClick="btnGuardar_Click" CausesValidation="false" />
</asp:Content>

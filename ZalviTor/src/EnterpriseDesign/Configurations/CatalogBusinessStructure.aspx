<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Configurations.CatalogBusinessStructure" Title="CatalogBusinessStructure" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblInstruccion" runat="server" />
        <asp:HiddenField ID="hdfAdministrativesElements" runat="server" />
        <asp:HiddenField ID="hdfAdministrativeElementID" runat="server" />
        <asp:HiddenField ID="hdfFirstTime" runat="server" />
        <asp:Label ID="lbl_nombre" runat="server" />
        <asp:TextBox ID="tb_Nombre" runat="server" />
        <asp:RequiredFieldValidator ID="rfvTbNombre" runat="server" ValidationGroup="rfvTbNombre" ErrorMessage="*" ControlToValidate="tb_Nombre" />
        <ajaxToolkit:FilteredTextBoxExtender ID="filAdministrativeElementName" runat="server" TargetControlID="filAdministrativeElementNameTarget" />
        <asp:Button ID="btn_Eliminar" runat="server" />
        <asp:Button ID="btn_Guardar" runat="server" />
        <asp:Panel ID="pnl_EUA" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="up_EUA" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblRegistros_Encontrados" runat="server" />
        <asp:TreeView ID="TreeBusinessStructure" runat="server" />
        <asp:HiddenField ID="hdfEditElementId" runat="server" />
        <asp:TextBox ID="filAdministrativeElementNameTarget" runat="server" style="display:none" />
        <asp:Button ID="btnGuardar" runat="server" Text="btnGuardar" OnClick="btnGuardar_Click" CausesValidation="false" />
        <asp:Button ID="btnEliminar" runat="server" Text="btnEliminar" OnClick="btnEliminar_Click" CausesValidation="false" />
</asp:Content>

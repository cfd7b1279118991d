<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.TreeElements" Title="TreeElements" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:TreeView ID="TreeElementUnitAdm" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdfAdministrativeElementID" runat="server" />
        <asp:HiddenField ID="hdfAdministrativesElements" runat="server" />
        <asp:HiddenField ID="hdfEditElementId" runat="server" />
        <asp:HiddenField ID="hdfIsActiveOptionsTree" runat="server" />
        <asp:Label ID="lblRegistros_Encontrados" runat="server" />
        <asp:TextBox ID="tb_Nombre" runat="server" />
        <asp:UpdatePanel ID="up_EUA" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnGuardar" runat="server" Text="btnGuardar" OnClick="btnGuardar_Click" CausesValidation="false" />
        <asp:Button ID="btnEliminar" runat="server" Text="btnEliminar" OnClick="btnEliminar_Click" CausesValidation="false" />
</asp:Content>

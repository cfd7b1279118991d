<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.Empresa_Corporativo_Control" %>
<script type="text/javascript">
    function Ready() { }
    function guardaEmpresaControl() {
        var ids = [], boxes = document.querySelectorAll('input[data-empresa]');
        for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) ids.push(boxes[i].getAttribute('data-empresa'));
        document.getElementById('<%= hdnEmpresasActivas.ClientID %>').value = ids.join(';');
        document.getElementById('<%= hdnEmpresasChecked.ClientID %>').value = ids.join(';');
    }
    function GetTreeNodeID(id) { document.getElementById('<%= hdnIdEmpresa.ClientID %>').value = id; }
</script>
<asp:HiddenField ID="hdnOpcion" runat="server" />
<asp:HiddenField ID="hdnIdEmpresa" runat="server" />
<asp:HiddenField ID="hdnEstructuraActiva" runat="server" />
<asp:HiddenField ID="hdnTextEmpresas" runat="server" />
<asp:HiddenField ID="hdnEmpresasActivas" runat="server" />
<asp:HiddenField ID="hdnEmpresasChecked" runat="server" />
<a href="#" onclick="document.getElementById('<%= pnlSearch.ClientID %>').style.display='block';return false;">Estructura</a>
<asp:Panel ID="pnlSearch" runat="server">
    <asp:TreeView ID="treeViewCorp" runat="server" ShowCheckBoxes="All" />
    <asp:Button ID="btnFiltrar" runat="server" Text="Filtrar" OnClick="ObtenerEmpresasFiltrada" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pnlEmpresas" runat="server">
    <asp:Repeater ID="rptrEmpresas" runat="server">
        <ItemTemplate>
            <label><input type="checkbox" onclick="guardaEmpresaControl();" data-empresa='<%# Eval("id_empresa") %>' <%# Eval("empresaDefault").ToString() == "True" ? "checked=\"checked\"" : "" %> /><%# Eval("nombre") %></label>
        </ItemTemplate>
    </asp:Repeater>
    <asp:Label ID="lblNoRegistros" runat="server" Text="No hay registros." Visible="false" />
    <asp:Button ID="btnGuardar" runat="server" Text="Aceptar" OnClick="GuardaVariables" CausesValidation="false" />
    <asp:Button ID="btnBuscarServer" runat="server" Text="Buscar" OnClick="btnBuscarServer_click" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="modSearchResults" runat="server" TargetControlID="hdnOpcion" PopupControlID="pnlSearch" />

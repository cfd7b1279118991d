<%@ Page Language="C#" Inherits="ZalviTor.Reportes.reporteExcelCompetenciasComparativo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>reporteExcelCompetenciasComparativo</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scpScriptManager" runat="server" />
        <asp:GridView ID="gvFiltros" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:GridView ID="gvRepeater" runat="server" OnRowDataBound="Repeater_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:GridView ID="gvResultados" runat="server" OnRowDataBound="gvResultados_RowDataBound" OnRowCreated="gvResultados_RowCreated" />
                <asp:Label ID="lblNivel" runat="server" />
                <asp:Label ID="lblPuesto" runat="server" />
                <asp:Label ID="lblAmarillo" runat="server" />
                <asp:Label ID="lblAzul" runat="server" />
                <asp:Label ID="lblRojo" runat="server" />
                <asp:Label ID="lblNaranja" runat="server" />
                <asp:Label ID="lblVerde" runat="server" />
                <asp:Label ID="lblTotal" runat="server" />
                <table id="tbDistColores" runat="server"><tr><td></td></tr></table>
                <table id="table" runat="server"><tr><td></td></tr></table>
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
    </form>
</body>
</html>

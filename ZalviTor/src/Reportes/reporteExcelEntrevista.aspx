<%@ Page Language="C#" Inherits="ZalviTor.Reportes.reporteExcelEntrevista" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>reporteExcelEntrevista</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scpScriptManager" runat="server" />
        <asp:GridView ID="gvResultados" runat="server" OnRowDataBound="gvResultados_RowDataBound" OnRowCreated="gvResultados_RowCreated" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <table id="tbDistColores" runat="server"><tr><td></td></tr></table>
        <asp:Label ID="lblVerde" runat="server" />
        <asp:Label ID="lblAzul" runat="server" />
        <asp:Label ID="lblAmarillo" runat="server" />
        <asp:Label ID="lblNaranja" runat="server" />
        <asp:Label ID="lblRojo" runat="server" />
        <asp:Label ID="lblTotal" runat="server" />
        <table><tr id="trDistFrecMsg1" runat="server"><td></td></tr></table>
        <table><tr id="trDistFrecMsg2" runat="server"><td></td></tr></table>
        <table id="tbPromEstatus" runat="server"><tr><td></td></tr></table>
        <asp:Label ID="lblRendContratados" runat="server" />
        <asp:Label ID="lblExcContratados" runat="server" />
        <asp:Label ID="lblRendDiagnostico" runat="server" />
        <asp:Label ID="lblExcDiagnostico" runat="server" />
        <asp:Label ID="lblRendSC" runat="server" />
        <asp:Label ID="lblExcSC" runat="server" />
    </form>
</body>
</html>

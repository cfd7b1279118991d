<%@ Page Language="C#" Inherits="ZalviTor.Reportes.reporteExcelPsicometriaCompetencias" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>reporteExcelPsicometriaCompetencias</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scpScriptManager" runat="server" />
        <asp:GridView ID="gvReporte" runat="server" OnRowCreated="gvReporte_RowCreated" OnRowDataBound="gvReporte_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
    </form>
</body>
</html>

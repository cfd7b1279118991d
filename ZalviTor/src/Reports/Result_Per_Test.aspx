<%@ Page Language="C#" Inherits="DORBETRA.Olympus.Application.Reports.Results_Per_Test" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Results_Per_Test</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scpScriptManager" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Repeater ID="DLbuttons2" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="LblName" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:Label ID="LblAge" runat="server" />
        <asp:Label ID="Label3" runat="server" />
        <asp:Label ID="LblSexo" runat="server" />
        <asp:Label ID="Label5" runat="server" />
        <asp:Label ID="LblAppliedDate" runat="server" />
        <asp:Label ID="Label4" runat="server" />
        <asp:Label ID="LblPosition" runat="server" />
        <asp:Label ID="Label7" runat="server" />
        <asp:Label ID="LblBaremo" runat="server" />
        <asp:Label ID="Label12" runat="server" />
        <asp:Label ID="lblTestName" runat="server" />
        <asp:GridView ID="Grddatos" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:GridView ID="gvCleaver" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
    </form>
</body>
</html>

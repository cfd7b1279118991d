<%@ Page Language="C#" Inherits="ZalviTor.Common.GoPyxoomHelper" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>GoPyxoomHelper</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scpScriptManager" runat="server" />

    </form>
</body>
</html>

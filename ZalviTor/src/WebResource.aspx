<%@ Page Language="C#" Inherits="ZalviTor.WebResource" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>WebResource</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scpScriptManager" runat="server" />

    </form>
</body>
</html>

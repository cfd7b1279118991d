<%@ Page Language="C#" Inherits="DORBETRA.Olympus.Application.Common.Comments" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Comments</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="scrFavoritesScriptManager" runat="server" />
        <asp:UpdatePanel ID="udpFavorites" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdfModuleID" runat="server" />
        <asp:Label ID="lblCommentPopupTitle" runat="server" />
        <asp:Label ID="lblModule" runat="server" />
        <asp:Label ID="lblModuleName" runat="server" />
        <asp:Label ID="lblUserName" runat="server" />
        <asp:Label ID="lblUserFullName" runat="server" />
        <asp:Label ID="lblComment" runat="server" />
        <asp:TextBox ID="txtComment" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFavoriteName" runat="server" ValidationGroup="rfvFavoriteName" ErrorMessage="*" ControlToValidate="rfvFavoriteNameTarget" />
        <asp:Button ID="btnSaveFavorites" runat="server" OnClick="btnSaveFavorites_Click" />
        <asp:TextBox ID="rfvFavoriteNameTarget" runat="server" style="display:none" />
    </form>
</body>
</html>

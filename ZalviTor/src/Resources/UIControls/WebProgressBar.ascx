<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.WebProgressBar" %>
<asp:Panel ID="pnlBackGround" runat="server">
    <asp:Panel ID="pnlProgressBar" runat="server" />
    <asp:Label ID="lblProgressBarText" runat="server" />
</asp:Panel>

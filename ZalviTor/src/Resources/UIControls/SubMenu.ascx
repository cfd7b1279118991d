<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.SubMenu" %>
<asp:HiddenField ID="hdnRolCode" runat="server" />
<asp:SiteMapDataSource ID="smdsOlympus2nd" runat="server" ShowStartingNode="false" StartingNodeOffset="1" />
<asp:Repeater ID="rptMenu2ndLevel" runat="server" DataSourceID="smdsOlympus2nd">
    <HeaderTemplate><ul></HeaderTemplate>
    <ItemTemplate>
        <li class='<%# IsMenuActive((SiteMapNode)Container.DataItem) ? "active" : "" %>'><asp:HyperLink runat="server" NavigateUrl='<%# Eval("Url") %>' Text='<%# Eval("Title") %>' /></li>
    </ItemTemplate>
    <FooterTemplate></ul></FooterTemplate>
</asp:Repeater>

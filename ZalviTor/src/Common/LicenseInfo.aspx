<%@ Page Language="C#" MasterPageFile="~/Common/Olympus.master" Inherits="DORBETRA.Olympus.Application.Common.LicenseInfo" Title="Licencia" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphMainContent" runat="server">
    <script type="text/javascript">
        function InitUI() { }
        function OpenReport(url) { window.open(url); }
    </script>
    <asp:Label ID="lVersion" runat="server" />
    <div id="DivLicenses" runat="server">
        <div id="divLimitadoUsuarios" runat="server" style="display:none">
            <asp:Repeater ID="rptTypeUsers" runat="server">
                <HeaderTemplate><table></HeaderTemplate>
                <ItemTemplate><tr><td><%# Eval("descripcion") %></td><td><%# Eval("usuarios_contratados") %></td><td><%# Eval("usuarios_disponibles") %></td></tr></ItemTemplate>
                <FooterTemplate></table></FooterTemplate>
            </asp:Repeater>
        </div>
    </div>
    <asp:LinkButton ID="lnkTutorial" runat="server" Text="Guía" CommandName="GUIA" OnCommand="Guia_RowCommand" />
    <asp:HiddenField ID="hdnGuide" runat="server" />
    <asp:HiddenField ID="hdnVideo" runat="server" />
</asp:Content>

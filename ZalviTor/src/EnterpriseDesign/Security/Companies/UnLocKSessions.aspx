<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/Security/ElrerioSecurityMaster.Master" Inherits="DORBETRA.Olympus.Application.Security.Companies.UnLocKSessions" Title="UnLocKSessions" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphSecurityMain" runat="server">
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:UpdatePanel ID="udpPanel" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="dtgUsers" runat="server" OnRowDataBound="dtgUsers_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="grInteractive" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
</asp:Content>

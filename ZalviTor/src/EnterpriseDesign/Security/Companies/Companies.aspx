<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/Security/ElrerioSecurityMaster.Master" Inherits="DORBETRA.Olympus.Application.Security.Companies.Companies" Title="Empresas" %>
<asp:Content ID="cntTitle" ContentPlaceHolderID="cphSecurityPageTitle" runat="server">Empresas</asp:Content>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphSecurityMain" runat="server">
    <asp:ImageButton ID="btnAddCompany" runat="server" ImageUrl="~/Resources/Images/add.png" AlternateText="Agregar empresa" OnClick="btnAddCompany_Click" />
    <asp:UpdatePanel ID="udpPanel" runat="server">
        <ContentTemplate>
            <asp:GridView ID="dtgCompanies" runat="server" AutoGenerateColumns="true" OnRowDataBound="dtgCompanies_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkEditConfiguration" runat="server" Text="Configurar" CommandName="EDIT_CONFIGURATION" CommandArgument='<%# Eval("id_empresa") %>' OnCommand="OnCommand" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>

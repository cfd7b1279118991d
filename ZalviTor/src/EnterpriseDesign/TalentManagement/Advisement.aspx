<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Advisement" Title="Advisement" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Button ID="btnSaveAdvisements" runat="server" OnClick="btnSaveAdvisements_Click" />
        <asp:HiddenField ID="hdnCurrentCompetences" runat="server" />
        <asp:HiddenField ID="hdnCurrentOrgLevels" runat="server" />
        <asp:HiddenField ID="hdnCurrentDevLevels" runat="server" />
        <asp:HiddenField ID="hdnCurrentAdvisements" runat="server" />
        <asp:HiddenField ID="hdnCurrentIds" runat="server" />
        <asp:HiddenField ID="hdnAdvisements" runat="server" />
</asp:Content>

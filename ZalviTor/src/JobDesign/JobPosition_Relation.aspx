<%@ Page Language="C#" MasterPageFile="~/JobPosition/General/JobPosition_JobPosition_Master.Master" Inherits="ZalviTor.JobDesign.JobPosition_Relation" Title="JobPosition_Relation" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:UpdatePanel ID="upJobPos" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnSaveCompanyRelationJP" runat="server" />
        <asp:HiddenField ID="hdnOrgLevelsAllJP" runat="server" />
        <asp:HiddenField ID="hdnOrgLevelsSelJP" runat="server" />
        <asp:Button ID="GetCompanyRelationJP" runat="server" Text="GetCompanyRelationJP" OnClick="GetCompanyRelationJP_Click" CausesValidation="false" />
        <asp:Button ID="SaveCompanyRelationJP" runat="server" Text="SaveCompanyRelationJP" OnClick="SaveCompanyRelationJP_Click" CausesValidation="false" />
</asp:Content>

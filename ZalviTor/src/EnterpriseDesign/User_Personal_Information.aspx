<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.User_Personal_Information" Title="User_Personal_Information" %>
<%@ Register TagPrefix="uc" TagName="Personal_Information" Src="~/Resources/UIControls/Personal_Information.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <sec:SecurityWebControl ID="securityWebControl" runat="server" />
        <uc:Personal_Information ID="Personal_info" runat="server" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/Common/Olympus.master" Inherits="DORBETRA.Olympus.Application.Common.Error" Title="Error" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphMainContent" runat="server">
    <asp:Label ID="lblError" runat="server" />
</asp:Content>

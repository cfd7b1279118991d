<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.ToolCorporative" %>
<asp:HyperLink ID="lnkPendingJobPositions" runat="server" NavigateUrl="~/JobPosition/JobPosition_JobPosition_List.aspx" Text="Puestos pendientes" />

<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.NotificationsControl" %>
<asp:CheckBoxList ID="cblDashboard" runat="server" DataTextField="nombre_tipo_aviso" DataValueField="id_tipo_aviso" />

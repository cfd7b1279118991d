<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.ReportSection" %>
<asp:CheckBoxList ID="chlSectionReport" runat="server" />
<asp:HiddenField ID="hdnSections" runat="server" />

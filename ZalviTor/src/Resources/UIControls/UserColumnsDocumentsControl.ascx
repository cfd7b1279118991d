<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.UserColumnsDocumentsControl" %>
<asp:UpdatePanel ID="upPersonColumns" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:CheckBoxList ID="cblPersonasEvaluadas" runat="server" />
<asp:Button ID="btnGuardarColumnas" runat="server" OnClick="btnGuardarColumnas_Click" />

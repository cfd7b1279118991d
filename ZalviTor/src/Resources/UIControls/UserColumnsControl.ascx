<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.UserColumnsControl" %>
<asp:CheckBoxList ID="cblPersonasEvaluadas" runat="server" DataTextField="nombre_columna" DataValueField="codigo" />
<asp:Button ID="btnGuardarColumnas" runat="server" Text="Guardar" OnClick="btnGuardarColumnas_Click" CausesValidation="false" />

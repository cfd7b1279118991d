<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.Share_Documents_Control" %>
<asp:CheckBoxList ID="cblCV" runat="server" />
<asp:CheckBoxList ID="cblPsi" runat="server" />
<asp:CheckBoxList ID="cblCom" runat="server" />
<asp:CheckBoxList ID="cblDv" runat="server" />
<asp:CheckBoxList ID="cblEnt" runat="server" />
<asp:Label ID="lblPersona" runat="server" />
<asp:DropDownList ID="ddlPersonas" runat="server" />
<asp:CompareValidator ID="cvPersonas" runat="server" ValidationGroup="cvPersonas" ErrorMessage="*" ControlToValidate="ddlPersonas" Operator="DataTypeCheck" Type="String" />
<asp:ImageButton ID="imgAddPerson" runat="server" OnClick="imgAddPerson_Click" />
<asp:TextBox ID="txtFecha" runat="server" />
<asp:Image ID="imgBeginRegisterDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="calBeginRegisterDate" runat="server" TargetControlID="calBeginRegisterDateTarget" />
<ajaxToolkit:MaskedEditExtender ID="mskFecha" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
<ajaxToolkit:MaskedEditValidator ID="mevDate" runat="server" ValidationGroup="mevDate" ErrorMessage="*" ControlToValidate="mevDateTarget" />
<asp:Button ID="btnGuardar" runat="server" />
<asp:UpdatePanel ID="udpHiddend" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hdnRegistersSelected" runat="server" />
<asp:HiddenField ID="hdnJobPositionsCompare" runat="server" />
<asp:HiddenField ID="hdnArrayUsersId" runat="server" />
<asp:HiddenField ID="hdnDocumentsId" runat="server" />
<asp:HiddenField ID="hdnIsCloud" runat="server" />
<asp:HiddenField ID="hdnIsTraking" runat="server" />
<asp:TextBox ID="calBeginRegisterDateTarget" runat="server" style="display:none" />
<asp:TextBox ID="mevDateTarget" runat="server" style="display:none" />
        <asp:Button ID="btn_Guardar" runat="server" Text="btn_Guardar" OnClick="btn_Guardar_Click" CausesValidation="false" />

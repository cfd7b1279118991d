<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.MailSettingsControl" %>
<asp:UpdatePanel ID="UpdSave" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:TextBox ID="TxtHost" runat="server" />
<asp:RequiredFieldValidator ID="rfvServer" runat="server" ValidationGroup="rfvServer" ErrorMessage="*" ControlToValidate="rfvServerTarget" />
<asp:TextBox ID="TxtPuerto" runat="server" />
<asp:TextBox ID="TxtUsuario" runat="server" />
<asp:RegularExpressionValidator ID="regEmail" runat="server" ValidationGroup="regEmail" ErrorMessage="*" ControlToValidate="regEmailTarget" />
<asp:RequiredFieldValidator ID="rfvEmail" runat="server" ValidationGroup="rfvEmail" ErrorMessage="*" ControlToValidate="rfvEmailTarget" />
<asp:CheckBox ID="ChkEnableSsl" runat="server" />
<asp:TextBox ID="TxtUser" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ValidationGroup="RequiredFieldValidator1" ErrorMessage="*" ControlToValidate="RequiredFieldValidator1Target" />
<asp:TextBox ID="TxtPassword" runat="server" />
<asp:RequiredFieldValidator ID="rfvPassword" runat="server" ValidationGroup="rfvPassword" ErrorMessage="*" ControlToValidate="TxtPassword" />
<asp:Button ID="btnSendEmailTest" runat="server" />
<div id="divConfigCorreo" runat="server"></div>
<asp:Label ID="lblRecruitingText" runat="server" />
<asp:TextBox ID="TxtReleaseUrl" runat="server" />
<asp:RequiredFieldValidator ID="RfvTxtReleaseUrl" runat="server" ValidationGroup="RfvTxtReleaseUrl" ErrorMessage="*" ControlToValidate="TxtReleaseUrl" />
<asp:TextBox ID="TxtInteractiveUrl" runat="server" />
<asp:RequiredFieldValidator ID="RfvTxtInteractiveUrl" runat="server" ValidationGroup="RfvTxtInteractiveUrl" ErrorMessage="*" ControlToValidate="TxtInteractiveUrl" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
<asp:Button ID="BtnCheckConfiguration" runat="server" OnClick="BtnCheckConfiguration_Click" />
<asp:Panel ID="Panel1" runat="server" ></asp:Panel>
<asp:TextBox ID="TxtUserTest" runat="server" />
<asp:RequiredFieldValidator ID="rfvTo" runat="server" ValidationGroup="rfvTo" ErrorMessage="*" ControlToValidate="rfvToTarget" />
<asp:RegularExpressionValidator ID="revUserTest" runat="server" ValidationGroup="revUserTest" ErrorMessage="*" ControlToValidate="TxtUserTest" />
<asp:Button ID="BtnSendTest" runat="server" OnClick="btnSendTest_Click" />
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" TargetControlID="ModalPopupExtender1Target" />
<asp:HiddenField ID="Hdfbitlinks" runat="server" />
<asp:HiddenField ID="HdfPyxoom" runat="server" />
<asp:HiddenField ID="HdfInteractive" runat="server" />
<asp:TextBox ID="rfvServerTarget" runat="server" style="display:none" />
<asp:TextBox ID="regEmailTarget" runat="server" style="display:none" />
<asp:TextBox ID="rfvEmailTarget" runat="server" style="display:none" />
<asp:TextBox ID="RequiredFieldValidator1Target" runat="server" style="display:none" />
<asp:TextBox ID="rfvToTarget" runat="server" style="display:none" />
<asp:Button ID="ModalPopupExtender1Target" runat="server" style="display:none" CausesValidation="false" />

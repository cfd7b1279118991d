<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.GeneralSettings" Title="GeneralSettings" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:UpdatePanel ID="updBoton" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btnSaveParameters" runat="server" OnClick="btnSaveParameters_Click" />
        <asp:UpdatePanel ID="updLabelRazonSocial" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblCompanyNameText" runat="server" />
        <asp:TextBox ID="txtCompanyName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvCompanyName" runat="server" ValidationGroup="rfvCompanyName" ErrorMessage="*" ControlToValidate="txtCompanyName" />
        <asp:UpdatePanel ID="udpLogo" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Image ID="imgCompanyLogo" runat="server" />
        <asp:Label ID="lblCompanyLogoText" runat="server" />
        <asp:Button ID="bntUpdateLogo" runat="server" />
        <asp:Panel ID="pnlLogo" runat="server" ></asp:Panel>
        <asp:FileUpload ID="fluCompanyLogo" runat="server" />
        <asp:CustomValidator ID="cumCompanyLogo" runat="server" ValidationGroup="cumCompanyLogo" ErrorMessage="*" />
        <asp:ImageButton ID="btnUploadFile" runat="server" OnClick="btnUploadFile_Click" />
        <asp:ImageButton ID="btnCancelUpload" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modLogo" runat="server" TargetControlID="modLogoTarget" PopupControlID="pnlLogo" />
        <asp:UpdatePanel ID="updDescriptores" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CheckBox ID="chkHideDescriptors" runat="server" />
        <asp:CheckBox ID="chbCompBasicas" runat="server" />
        <asp:UpdatePanel ID="updCalendar" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:TextBox ID="txtNextProfilesReviewDate" runat="server" />
        <asp:RequiredFieldValidator ID="rfvNextProfilesReview" runat="server" ValidationGroup="rfvNextProfilesReview" ErrorMessage="*" ControlToValidate="txtNextProfilesReviewDate" />
        <ajaxToolkit:CalendarExtender ID="calendar_extender" runat="server" TargetControlID="calendar_extenderTarget" />
        <asp:Image ID="imgCalendar" runat="server" />
        <asp:UpdatePanel ID="updCheckCode" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CheckBox ID="chkAutomaticCode" runat="server" OnCheckedChanged="chkAutomaticCode_CheckedChanged" AutoPostBack="true" />
        <asp:UpdatePanel ID="updPrefix" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblPrefixCode" runat="server" />
        <asp:TextBox ID="txtPrefixCode" runat="server" />
        <asp:RequiredFieldValidator ID="rfvPrefixCode" runat="server" ValidationGroup="rfvPrefixCode" ErrorMessage="*" ControlToValidate="txtPrefixCode" />
        <asp:Label ID="lblSharedDocuments" runat="server" />
        <asp:Label ID="lblInstruct" runat="server" />
        <asp:UpdatePanel ID="updCheckRoles" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CheckBoxList ID="cblRoles" runat="server" ><asp:ListItem Value="RGV" Text="Responsable general de vacante" /><asp:ListItem Value="RV" Text="Reclutador de vacante" /></asp:CheckBoxList>
        <ajaxToolkit:MaskedEditExtender ID="meeExpirationInt" runat="server" TargetControlID="txbExpirationInteractive" Mask="99/99/9999" MaskType="Date" />
        <asp:TextBox ID="txbExpirationInteractive" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="MaskedEditExtender1Target" Mask="99/99/9999" MaskType="Date" />
        <asp:TextBox ID="txbReactivation" runat="server" />
        <asp:CheckBox ID="chbAvisoPrivacidad" runat="server" />
        <asp:CheckBox ID="chbInformacionPersonal" runat="server" />
        <asp:UpdatePanel ID="updGlobalConfig" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="imgButtonSave" runat="server" />
        <asp:Label ID="lblNotifications" runat="server" />
        <input type="radio" id="inputAutomatic" runat="server" />
        <input type="radio" id="inputManual" runat="server" />
        <input type="checkbox" id="inputSendEmail" runat="server" />
        <asp:Label ID="lblSeguridad" runat="server" />
        <input type="radio" id="inputValidatePassYes" runat="server" />
        <input type="radio" id="inputValidatePassNo" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="maskedHistoric" runat="server" TargetControlID="txtDiasHistoricoCount" Mask="99/99/9999" MaskType="Date" />
        <asp:TextBox ID="txtDiasHistoricoCount" runat="server" />
        <input type="checkbox" id="inputEvidence" runat="server" />
        <input type="radio" id="inputVigenciaYes" runat="server" />
        <input type="radio" id="inputVigenciaNo" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="maskedVigency" runat="server" TargetControlID="txtVigencia" Mask="99/99/9999" MaskType="Date" />
        <asp:TextBox ID="txtVigencia" runat="server" />
        <input type="checkbox" id="inputEvidenceRequired" runat="server" />
        <asp:UpdatePanel ID="updMailUnificado" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CheckBox ID="chkCorreoUnificado" runat="server" />
        <asp:UpdatePanel ID="udpColores" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="imgsavemessage" runat="server" />
        <asp:DropDownList ID="ddlTextInteractiveLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTextInteractiveLanguage_Change" />
        <asp:Panel ID="pnlTextos" runat="server" ></asp:Panel>
        <div id="divWelcomeText" runat="server"></div>
        <asp:TextBox ID="txtWelcomeText" runat="server" />
        <ajaxToolkit:HtmlEditorExtender ID="htmlEditorBienvenida" runat="server" TargetControlID="htmlEditorBienvenidaTarget" />
        <div id="pEditorBienvenida" runat="server"></div>
        <div id="divInstruccionesBienvenida" runat="server"></div>
        <asp:TextBox ID="txtWelcomeInstructions" runat="server" />
        <ajaxToolkit:HtmlEditorExtender ID="htmlEditorInstBienvenida" runat="server" TargetControlID="htmlEditorInstBienvenidaTarget" />
        <div id="pInstBienvenida" runat="server"></div>
        <div id="divMnsajeSalida" runat="server"></div>
        <asp:TextBox ID="txtOutputMessage" runat="server" />
        <ajaxToolkit:HtmlEditorExtender ID="htmlEditorMensajeSal" runat="server" TargetControlID="htmlEditorMensajeSalTarget" />
        <div id="pEditorMensajeSal" runat="server"></div>
        <asp:UpdatePanel ID="updPrivacy" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="imgSavePrivacy" runat="server" />
        <asp:Label ID="Label1" runat="server" />
        <asp:DropDownList ID="ddlTextPrivacityLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTextPrivacityLanguage_Change" />
        <asp:Panel ID="pnlPrivacy" runat="server" ></asp:Panel>
        <div id="div1" runat="server"></div>
        <asp:TextBox ID="txbPrivacy" runat="server" />
        <ajaxToolkit:HtmlEditorExtender ID="HtmlEditorExtender1" runat="server" TargetControlID="HtmlEditorExtender1Target" />
        <asp:UpdatePanel ID="updInterPrivacy" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="ImageButton1" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:DropDownList ID="ddlTextInternPrivacityLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTextInternPrivacityLanguage_Change" />
        <asp:Panel ID="PanelInterPrivacy" runat="server" ></asp:Panel>
        <div id="div3" runat="server"></div>
        <asp:TextBox ID="txbPrivacyIn" runat="server" />
        <ajaxToolkit:HtmlEditorExtender ID="HtmlEditorExtender2" runat="server" TargetControlID="HtmlEditorExtender2Target" />
        <asp:HiddenField ID="hf_OK" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="btnHideFilter" runat="server" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="modalMessageTarget" />
        <asp:Button ID="modLogoTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:TextBox ID="calendar_extenderTarget" runat="server" style="display:none" />
        <asp:TextBox ID="MaskedEditExtender1Target" runat="server" style="display:none" />
        <asp:TextBox ID="htmlEditorBienvenidaTarget" runat="server" style="display:none" />
        <asp:TextBox ID="htmlEditorInstBienvenidaTarget" runat="server" style="display:none" />
        <asp:TextBox ID="htmlEditorMensajeSalTarget" runat="server" style="display:none" />
        <asp:TextBox ID="HtmlEditorExtender1Target" runat="server" style="display:none" />
        <asp:TextBox ID="HtmlEditorExtender2Target" runat="server" style="display:none" />
        <asp:Button ID="modalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btnSaveMessage" runat="server" Text="Guardar mensaje" OnClick="btnSaveMessage_Click" CausesValidation="false" />
        <asp:Button ID="btnSavePrivacy" runat="server" Text="Guardar aviso de privacidad" OnClick="btnSavePrivacy_Click" CausesValidation="false" />
        <asp:Button ID="btnSaveInternPrivacy" runat="server" Text="Guardar aviso de privacidad interno" OnClick="btnSaveInternPrivacy_Click" CausesValidation="false" />
        <asp:Button ID="btnSaveGlobalConfig" runat="server" Text="Guardar configuración" OnClick="btnSaveGlobalConfig_Click" CausesValidation="false" />
</asp:Content>

<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.Personal_Information" %>
<%@ Register TagPrefix="uc" TagName="JobPositionsSearchControl" Src="~/Resources/UIControls/JobPositionsSearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="LocationControl" Src="~/Resources/UIControls/LocationControl.ascx" %>
<asp:Panel ID="pnlGeneralInformation" runat="server" ></asp:Panel>
<asp:UpdatePanel ID="udpCandidate" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ValidationSummary ID="sumPersonalInformation" runat="server" />
<asp:HiddenField ID="hdfIsRecruiter" runat="server" />
<asp:HiddenField ID="hdfWorkplaces" runat="server" />
<asp:ImageButton ID="btnSaveCandidate" runat="server" OnClick="btnSaveCandidate_Click" />
<asp:Panel ID="pnlRegisterGeneralInformation" runat="server" ></asp:Panel>
<asp:Label ID="lblJobPositionNameText" runat="server" />
<asp:TextBox ID="txtJobPositionName" runat="server" />
<asp:ImageButton ID="img_job_position" runat="server" />
<asp:Label ID="lblCompanyName" runat="server" />
<asp:CheckBox ID="chk_RH" runat="server" />
<asp:CheckBox ID="chk_Autoriza" runat="server" />
<asp:Label ID="lblNum_Employee" runat="server" />
<asp:TextBox ID="txtNumberEmployee" runat="server" />
<asp:TextBox ID="txtPersonalIdentifier" runat="server" />
<asp:HiddenField ID="hdfCandidateID" runat="server" />
<asp:RequiredFieldValidator ID="rfvPersonalIdentifier" runat="server" ValidationGroup="rfvPersonalIdentifier" ErrorMessage="*" ControlToValidate="txtPersonalIdentifier" />
<asp:Label ID="lblLastUpdateText" runat="server" />
<asp:Label ID="lblLastUpdate" runat="server" />
<asp:Image ID="imgPersonalPhotography" runat="server" />
<asp:Button ID="btnUpdatePhotograph" runat="server" />
<asp:Label ID="lblFullNameText" runat="server" />
<asp:CustomValidator ID="cvlFullName" runat="server" ValidationGroup="cvlFullName" ErrorMessage="*" />
<asp:TextBox ID="txtFirstName" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="wmkFirstName" runat="server" TargetControlID="txtFirstName" />
<asp:TextBox ID="txtMiddleName" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="wmkSecondName" runat="server" TargetControlID="txtSecondLastName" />
<asp:TextBox ID="txtFirstLastName" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="wmkFirstLastName" runat="server" TargetControlID="txtFirstLastName" />
<asp:TextBox ID="txtSecondLastName" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="wmkSecondLastName" runat="server" TargetControlID="txtSecondLastName" />
<asp:Label ID="lblBirthdayDateText" runat="server" />
<asp:Label ID="lblRequiredFormatText" runat="server" />
<asp:Label ID="lblDateFormatExample" runat="server" />
<asp:HiddenField ID="hdfCurrentBirthday" runat="server" />
<asp:TextBox ID="txtBirthdayDate" runat="server" />
<asp:HiddenField ID="hdfBirthday" runat="server" />
<ajaxToolkit:MaskedEditExtender ID="mskBirthdayDate" runat="server" TargetControlID="txtBirthdayDate" Mask="99/99/9999" MaskType="Date" />
<asp:CustomValidator ID="cumBirthDay" runat="server" ValidationGroup="cumBirthDay" ErrorMessage="*" />
<asp:CompareValidator ID="dateValidator" runat="server" ValidationGroup="dateValidator" ErrorMessage="*" ControlToValidate="dateValidatorTarget" Operator="DataTypeCheck" Type="String" />
<asp:CompareValidator ID="dateValidator2" runat="server" ValidationGroup="dateValidator2" ErrorMessage="*" ControlToValidate="dateValidator2Target" Operator="DataTypeCheck" Type="String" />
<asp:Label ID="lblAgeText" runat="server" />
<asp:TextBox ID="txtAge" runat="server" />
<asp:Label ID="lblBirthplaceText" runat="server" />
<uc:LocationControl ID="ctrlBirthLocation" runat="server" />
<asp:Label ID="lblGenderText" runat="server" />
<asp:RadioButtonList ID="rblGender" runat="server" />
<asp:HiddenField ID="hdfGender" runat="server" />
<asp:Label ID="lblMaritalStatusText" runat="server" />
<asp:DropDownList ID="ddlMaritalStatus" runat="server" />
<asp:Label ID="lblMobilePhoneText" runat="server" />
<asp:TextBox ID="txtMobilePhone" runat="server" />
<asp:Label ID="lblReferredBy" runat="server" />
<asp:TextBox ID="txtReferredBy" runat="server" />
<asp:Label ID="lblNationalityText" runat="server" />
<asp:DropDownList ID="ddlNationality" runat="server" />
<asp:ImageButton ID="imgAddNationality" runat="server" OnClick="imgAddNationality_Click" />
<asp:UpdatePanel ID="udpNationalities" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:GridView ID="dtgNationalities" runat="server" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Label ID="lblPhoneText" runat="server" />
<asp:TextBox ID="txtPhone" runat="server" />
<asp:Label ID="lblEmailText" runat="server" />
<asp:TextBox ID="txtEmail" runat="server" />
<asp:RegularExpressionValidator ID="regEmail" runat="server" ValidationGroup="regEmail" ErrorMessage="*" ControlToValidate="txtEmail" />
<asp:RequiredFieldValidator ID="rfcEmail" runat="server" ValidationGroup="rfcEmail" ErrorMessage="*" ControlToValidate="txtEmail" />
<asp:Label ID="lblFace" runat="server" />
<asp:TextBox ID="txtFaceBook" runat="server" />
<asp:Label ID="LblTwitter" runat="server" />
<asp:TextBox ID="txtTwitter" runat="server" />
<asp:Label ID="lblRegister_CurrentLocationText" runat="server" />
<asp:Label ID="lblStreetText" runat="server" />
<asp:TextBox ID="txtStreet" runat="server" />
<asp:Label ID="lblRegister_SchoolingText" runat="server" />
<asp:Label ID="lblSchoolingLevelsText" runat="server" />
<asp:DropDownList ID="SchoolingLevelsddl" runat="server" />
<asp:RequiredFieldValidator ID="rfvSchoolingLevels" runat="server" ValidationGroup="rfvSchoolingLevels" ErrorMessage="*" ControlToValidate="SchoolingLevelsddl" />
<asp:Label ID="lblSchoolNameText" runat="server" />
<asp:DropDownList ID="ddlUniversity" runat="server" />
<asp:Label ID="lblProfessionalCareerText" runat="server" />
<asp:DropDownList ID="ProfessionalCareerddl" runat="server" />
<asp:TextBox ID="txtSchoolName" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="txtwaterSchool" runat="server" TargetControlID="txtSchoolName" />
<asp:TextBox ID="txtOtherCareer" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="txtwaterMarkOther" runat="server" TargetControlID="txtOtherCareer" />
<uc:LocationControl ID="ctrlSchoolLocation" runat="server" />
<asp:Label ID="lblRegister_ProfessionalInformationText" runat="server" />
<asp:Label ID="lblLanguagesInformationText" runat="server" />
<asp:Label ID="lblLastCompanyNameText" runat="server" />
<asp:TextBox ID="txtLastCompanyName" runat="server" />
<asp:Label ID="lblLastJobPositionText" runat="server" />
<asp:TextBox ID="txtLastJobPosition" runat="server" />
<asp:Image ID="imgCurriculumImage" runat="server" />
<asp:Label ID="lblCurriculum" runat="server" />
<asp:Label ID="prueba" runat="server" />
<asp:Button ID="btnUpdateCurriculum" runat="server" />
<asp:Button ID="btnDownloadCurriculum" runat="server" OnClick="btnDownloadCurriculum_Click" />
<asp:Label ID="lblLanguageText" runat="server" />
<asp:DropDownList ID="ddlLanguages" runat="server" OnSelectedIndexChanged="ddlLanguages_SelectedIndexChanged" AutoPostBack="true" />
<asp:CheckBox ID="chkNativeLanguage" runat="server" OnCheckedChanged="chkNativeLanguage_CheckedChanged" AutoPostBack="true" />
<asp:Label ID="lblLanguageDomainText" runat="server" />
<asp:RadioButtonList ID="rblLanguageDomainType" runat="server" OnSelectedIndexChanged="rblLanguageDomainType_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblLanguagePercentageInstructionText" runat="server" />
<asp:TextBox ID="txtLanguageDomainPercentage" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="filPercentText" runat="server" TargetControlID="txtLanguageDomainPercentage" />
<asp:ImageButton ID="imgAddLanguage" runat="server" OnClick="imgAddLanguage_Click" />
<asp:Label ID="lblLanguageDomainLevelText" runat="server" />
<asp:DropDownList ID="ddlLanguageDomainLevel" runat="server" />
<asp:Label ID="lblAssessmentScore" runat="server" />
<asp:TextBox ID="txtAssessmentScore" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="filScoreText" runat="server" TargetControlID="txtAssessmentScore" />
<asp:UpdatePanel ID="udpLanguages" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:GridView ID="dtgLanguages" runat="server" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdn_personId" runat="server" />
<asp:HiddenField ID="hdn_personprocessId" runat="server" />
<asp:HiddenField ID="hdn_jobPositionId" runat="server" />
<asp:HiddenField ID="hdn_workPlaceId" runat="server" />
<asp:HiddenField ID="hdn_IsCandidate" runat="server" />
<asp:Panel ID="pnlImage" runat="server" ></asp:Panel>
<ajaxToolkit:AsyncFileUpload ID="fluPersonalPhoto2" runat="server" />
<asp:CustomValidator ID="cumPhotography" runat="server" ValidationGroup="cumPhotography" ErrorMessage="*" />
<asp:Image ID="imgLoader" runat="server" />
<asp:ImageButton ID="btn_Close" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modCurriculum" runat="server" TargetControlID="modCurriculumTarget" />
<ajaxToolkit:ModalPopupExtender ID="modImage" runat="server" TargetControlID="modImageTarget" PopupControlID="pnlImage" />
<asp:Button ID="Boton" runat="server" />
<asp:Panel ID="pnlJobPosition" runat="server" ></asp:Panel>
<asp:Panel ID="pnlJobPosition_Title" runat="server" ></asp:Panel>
<asp:Label ID="lblJobPosition_Title" runat="server" />
<uc:JobPositionsSearchControl ID="jobPositionSearch" runat="server" />
<asp:ImageButton ID="btnCancelJobPosition" runat="server" OnClick="btnCancelJobPosition_Click" />
<ajaxToolkit:ModalPopupExtender ID="modJobPosition" runat="server" TargetControlID="modJobPositionTarget" PopupControlID="pnlJobPosition" />
<asp:HiddenField ID="hdfIsPhoto" runat="server" />
<asp:TextBox ID="dateValidatorTarget" runat="server" style="display:none" />
<asp:TextBox ID="dateValidator2Target" runat="server" style="display:none" />
<asp:Button ID="modCurriculumTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="modImageTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="modJobPositionTarget" runat="server" style="display:none" CausesValidation="false" />

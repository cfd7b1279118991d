<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.AddPersonControl" %>
<%@ Register TagPrefix="uc" TagName="GeneralPsychometricProgramming" Src="~/Resources/UIControls/GeneralPsychometricProgramming.ascx" %>
<%@ Register TagPrefix="uc" TagName="InterviewProgrammingControl" Src="~/Resources/UIControls/InterviewProgrammingControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="LocationControl" Src="~/Resources/UIControls/LocationControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PersonProcessHistoricalControl" Src="~/Resources/UIControls/PersonProcessHistoricalControl.ascx" %>
<asp:UpdatePanel ID="udpHiddend" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="HdnPersonId" runat="server" />
<asp:HiddenField ID="HdnActionType" runat="server" />
<asp:HiddenField ID="HdnPersonProcessID" runat="server" />
<asp:HiddenField ID="hdnPersonNameToSearch" runat="server" />
<asp:HiddenField ID="hdnOpenedProcesses" runat="server" />
<asp:HiddenField ID="HdnUseCleaverOP" runat="server" />
<asp:HiddenField ID="hdnValidateInt" runat="server" />
<asp:HiddenField ID="hdnForConsultancyEvents" runat="server" />
<asp:HiddenField ID="hdnOrgLevBilingual" runat="server" />
<asp:HiddenField ID="HdnOrgLevel" runat="server" />
<asp:Panel ID="pnlGeneralInformation" runat="server" ></asp:Panel>
<asp:UpdatePanel ID="udpSummaryError" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ValidationSummary ID="sumPersonalInformation" runat="server" />
<asp:UpdatePanel ID="udpGeneralPersonalInformation" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lblLastUpdate" runat="server" />
<asp:Label ID="lblPersonalIdentifierText" runat="server" />
<asp:TextBox ID="txtPersonalIdentifier" runat="server" />
<ajaxToolkit:FilteredTextBoxExtender ID="ftbePersonalIdentifier" runat="server" TargetControlID="txtPersonalIdentifier" />
<asp:RequiredFieldValidator ID="rfvPersonalIdentifier" runat="server" ValidationGroup="rfvPersonalIdentifier" ErrorMessage="*" ControlToValidate="txtPersonalIdentifier" />
<asp:Label ID="lblReferredBy" runat="server" />
<asp:TextBox ID="txtReferredBy" runat="server" />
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
<asp:TextBox ID="txtBirthdayDate" runat="server" />
<asp:HiddenField ID="hdfBirthday" runat="server" />
<ajaxToolkit:MaskedEditExtender ID="mskBirthdayDate" runat="server" TargetControlID="txtBirthdayDate" Mask="99/99/9999" MaskType="Date" />
<asp:CustomValidator ID="cumBirthDay" runat="server" ValidationGroup="cumBirthDay" ErrorMessage="*" />
<asp:CompareValidator ID="dateValidator" runat="server" ValidationGroup="dateValidator" ErrorMessage="*" ControlToValidate="dateValidatorTarget" Operator="DataTypeCheck" Type="String" />
<asp:CompareValidator ID="dateValidator2" runat="server" ValidationGroup="dateValidator2" ErrorMessage="*" ControlToValidate="dateValidator2Target" Operator="DataTypeCheck" Type="String" />
<asp:RequiredFieldValidator ID="rfvBirthdayDate" runat="server" ValidationGroup="rfvBirthdayDate" ErrorMessage="*" ControlToValidate="txtBirthdayDate" />
<asp:Label ID="lblGenderText" runat="server" />
<asp:RadioButtonList ID="GenderRbl" runat="server" />
<asp:Button ID="GenderImg" runat="server" />
<asp:Label ID="lblBirthplaceText" runat="server" />
<uc:LocationControl ID="ctrlBirthLocation" runat="server" />
<asp:Label ID="lblMaritalStatusText" runat="server" />
<asp:DropDownList ID="MaritalStatusddl" runat="server" />
<asp:Button ID="MaritalStatusImg" runat="server" />
<asp:Label ID="lblEmailText" runat="server" />
<asp:TextBox ID="txtEmail" runat="server" />
<asp:RegularExpressionValidator ID="regEmail" runat="server" ValidationGroup="regEmail" ErrorMessage="*" ControlToValidate="txtEmail" />
<asp:RequiredFieldValidator ID="rfcEmail" runat="server" ValidationGroup="rfcEmail" ErrorMessage="*" ControlToValidate="txtEmail" />
<asp:Label ID="lblFace" runat="server" />
<asp:TextBox ID="txtFaceBook" runat="server" />
<asp:Label ID="lblPhoneText" runat="server" />
<asp:TextBox ID="txtPhone" runat="server" />
<asp:Label ID="LblTwitter" runat="server" />
<asp:TextBox ID="txtTwitter" runat="server" />
<asp:Label ID="lblMobilePhoneText" runat="server" />
<asp:TextBox ID="txtMobilePhone" runat="server" />
<asp:Label ID="lblProfessionalCareerText" runat="server" />
<asp:DropDownList ID="ProfessionalCareerddl" runat="server" />
<asp:Button ID="ProfessionalCareerImg" runat="server" />
<asp:Label ID="lblSchoolingLevelsText" runat="server" />
<asp:DropDownList ID="SchoolingLevelsddl" runat="server" />
<asp:Button ID="SchoolingLevelsImg" runat="server" />
<asp:RequiredFieldValidator ID="rfvSchoolingLevels" runat="server" ValidationGroup="rfvSchoolingLevels" ErrorMessage="*" ControlToValidate="SchoolingLevelsddl" />
<asp:TextBox ID="txtOtherCareer" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="txtwaterMarkOther" runat="server" TargetControlID="txtOtherCareer" />
<asp:Label ID="lblSchoolNameText" runat="server" />
<asp:DropDownList ID="ddlUniversity" runat="server" />
<asp:Button ID="SchoolNameImg" runat="server" />
<uc:LocationControl ID="ctrlSchoolLocation" runat="server" />
<asp:TextBox ID="SchoolNametxt" runat="server" />
<ajaxToolkit:TextBoxWatermarkExtender ID="txtwaterSchool" runat="server" TargetControlID="SchoolNametxt" />
<asp:Label ID="lblStreetText" runat="server" />
<asp:TextBox ID="txtStreet" runat="server" />
<asp:UpdatePanel ID="udpProcessList" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div id="divCopyOption" runat="server"></div>
<asp:ImageButton ID="lnkAssignProcess" runat="server" OnClick="lnkAssignProcess_Click" />
<asp:HiddenField ID="hdnPersonProcessCopy" runat="server" />
<asp:Panel ID="pnlCopyInstrucction" runat="server" ></asp:Panel>
<asp:Panel ID="pnlAssignProcess" runat="server" ></asp:Panel>
<asp:CustomValidator ID="cumProcessValidator" runat="server" ValidationGroup="cumProcessValidator" ErrorMessage="*" />
<asp:RadioButtonList ID="rblProcessOptions" runat="server" OnSelectedIndexChanged="rblProcessOptions_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblProcessTitle" runat="server" />
<asp:DropDownList ID="ddlProcessList" runat="server" OnSelectedIndexChanged="ddlProcessList_SelectedIndexChanged" AutoPostBack="true" />
<asp:CheckBox ID="chkAllRegister" runat="server" OnCheckedChanged="chkAllRegister_CheckedChanged" AutoPostBack="true" />
<asp:Label ID="lblSegment" runat="server" />
<asp:DropDownList ID="ddlSegmentList" runat="server" OnSelectedIndexChanged="ddlSegmentList_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblProcessResource" runat="server" />
<asp:DropDownList ID="ddlProcessResource" runat="server" OnSelectedIndexChanged="ddlProcessResource_SelectedIndexChanged" AutoPostBack="true" />
<asp:RequiredFieldValidator ID="rfvProcessResource" runat="server" ValidationGroup="rfvProcessResource" ErrorMessage="*" ControlToValidate="ddlProcessResource" />
<asp:HiddenField ID="hdnJobPositionID" runat="server" />
<asp:UpdatePanel ID="udpHistorical" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<uc:PersonProcessHistoricalControl ID="CtrlHistorico" runat="server" />
<asp:UpdatePanel ID="udpRetomar" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="BtnRetomar" runat="server" OnClick="BtnRetomar_Click" />
<ajaxToolkit:TabContainer ID="tabContainer" runat="server" >
    <ajaxToolkit:TabPanel ID="tabPsychometric" runat="server" HeaderText="tabPsychometric"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
    <ajaxToolkit:TabPanel ID="tabInterview" runat="server" HeaderText="tabInterview"><ContentTemplate></ContentTemplate></ajaxToolkit:TabPanel>
</ajaxToolkit:TabContainer>
<uc:GeneralPsychometricProgramming ID="ProgCtrl" runat="server" />
<uc:InterviewProgrammingControl ID="InterviewControl" runat="server" />
<asp:Button ID="btnSaveCandidate" runat="server" OnClick="btnSaveCandidate_Click" />
<asp:UpdatePanel ID="udpGrid" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="btnHideSearchResults" runat="server" />
<asp:Panel ID="pnlSearchResults" runat="server" ></asp:Panel>
<asp:UpdatePanel ID="udpSearchResults" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:GridView ID="GrdSearchResults" runat="server" OnRowCommand="GrdSearchResults_RowCommand" OnPageIndexChanging="GrdSearchResults_PageIndexChanging" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Button ID="btnCancelSearchResults" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modSearchResults" runat="server" TargetControlID="modSearchResultsTarget" PopupControlID="pnlSearchResults" />
<asp:UpdatePanel ID="udpControl" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="BtnCloseInfoPanel" runat="server" OnClick="BtnCloseInfoPanel_Click" />
<asp:HiddenField ID="hdnModal" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modal_Mensaje_add_person" runat="server" TargetControlID="modal_Mensaje_add_personTarget" />
<asp:Panel ID="modal_pnlPopup" runat="server" ></asp:Panel>
<asp:UpdatePanel ID="upAddPersonControl" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="btnOk" runat="server" OnClick="btnOk_Click" />
<asp:Button ID="btnCancel" runat="server" />
<asp:Button ID="btnHideFilter" runat="server" />
<asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
<asp:Label ID="lblMessage" runat="server" />
<asp:Image ID="imgLoader" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modalMessage2" runat="server" TargetControlID="modalMessage2Target" />
<asp:HiddenField ID="ZipCodeHdn" runat="server" />
<asp:HiddenField ID="ZipCodeCls" runat="server" />
<asp:HiddenField ID="ZipCodeEnb" runat="server" />
<asp:HiddenField ID="GenderHdn" runat="server" />
<asp:HiddenField ID="GenderCls" runat="server" />
<asp:HiddenField ID="GenderEnb" runat="server" />
<asp:HiddenField ID="SchoolNameHdn" runat="server" />
<asp:HiddenField ID="SchoolNameCls" runat="server" />
<asp:HiddenField ID="SchoolNameEnb" runat="server" />
<asp:HiddenField ID="MaritalStatusHdn" runat="server" />
<asp:HiddenField ID="MaritalStatusCls" runat="server" />
<asp:HiddenField ID="MaritalStatusEnb" runat="server" />
<asp:HiddenField ID="BirthCountryHdn" runat="server" />
<asp:HiddenField ID="BirthCountryCls" runat="server" />
<asp:HiddenField ID="BirthCountryEnb" runat="server" />
<asp:HiddenField ID="BirthStateHdn" runat="server" />
<asp:HiddenField ID="BirthStateCls" runat="server" />
<asp:HiddenField ID="BirthStateEnb" runat="server" />
<asp:HiddenField ID="BirthCityHdn" runat="server" />
<asp:HiddenField ID="BirthCityCls" runat="server" />
<asp:HiddenField ID="BirthCityEnb" runat="server" />
<asp:HiddenField ID="CurrentCountryHdn" runat="server" />
<asp:HiddenField ID="CurrentCountryCls" runat="server" />
<asp:HiddenField ID="CurrentCountryEnb" runat="server" />
<asp:HiddenField ID="CurrentStateHdn" runat="server" />
<asp:HiddenField ID="CurrentStateCls" runat="server" />
<asp:HiddenField ID="CurrentStateEnb" runat="server" />
<asp:HiddenField ID="CurrentCityHdn" runat="server" />
<asp:HiddenField ID="CurrentCityCls" runat="server" />
<asp:HiddenField ID="CurrentCityEnb" runat="server" />
<asp:HiddenField ID="SchoolingLevelsHdn" runat="server" />
<asp:HiddenField ID="SchoolingLevelsCls" runat="server" />
<asp:HiddenField ID="SchoolingLevelsEnb" runat="server" />
<asp:HiddenField ID="SchoolLocationCountryHdn" runat="server" />
<asp:HiddenField ID="SchoolLocationCountryCls" runat="server" />
<asp:HiddenField ID="SchoolLocationCountryEnb" runat="server" />
<asp:HiddenField ID="SchoolLocationStateHdn" runat="server" />
<asp:HiddenField ID="SchoolLocationStateCls" runat="server" />
<asp:HiddenField ID="SchoolLocationStateEnb" runat="server" />
<asp:HiddenField ID="SchoolLocationCityHdn" runat="server" />
<asp:HiddenField ID="SchoolLocationCityCls" runat="server" />
<asp:HiddenField ID="SchoolLocationCityEnb" runat="server" />
<asp:HiddenField ID="ProfessionalCareerHdn" runat="server" />
<asp:HiddenField ID="ProfessionalCareerCls" runat="server" />
<asp:HiddenField ID="UniversityCls" runat="server" />
<asp:HiddenField ID="ProfessionalCareerEnb" runat="server" />
<asp:HiddenField ID="hdnFromDashboard" runat="server" />
<asp:HiddenField ID="hdnIsEvent" runat="server" />
<asp:TextBox ID="dateValidatorTarget" runat="server" style="display:none" />
<asp:TextBox ID="dateValidator2Target" runat="server" style="display:none" />
<asp:Button ID="modSearchResultsTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="modal_Mensaje_add_personTarget" runat="server" style="display:none" CausesValidation="false" />
<asp:Button ID="modalMessage2Target" runat="server" style="display:none" CausesValidation="false" />

namespace DORBETRA.Olympus.Application.Resources.UIControls {
    
    
    public partial class Personal_Information {
        
        /// <summary>
        /// pnlGeneralInformation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlGeneralInformation;
        
        /// <summary>
        /// udpCandidate control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel udpCandidate;
        
        /// <summary>
        /// sumPersonalInformation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ValidationSummary sumPersonalInformation;
        
        /// <summary>
        /// hdfIsRecruiter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfIsRecruiter;
        
        /// <summary>
        /// hdfWorkplaces control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfWorkplaces;
        
        /// <summary>
        /// btnSaveCandidate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton btnSaveCandidate;
        
        /// <summary>
        /// pnlRegisterGeneralInformation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlRegisterGeneralInformation;
        
        /// <summary>
        /// lblJobPositionNameText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblJobPositionNameText;
        
        /// <summary>
        /// txtJobPositionName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtJobPositionName;
        
        /// <summary>
        /// img_job_position control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton img_job_position;
        
        /// <summary>
        /// lblCompanyName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        
        /// <summary>
        /// chk_RH control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chk_RH;
        
        /// <summary>
        /// chk_Autoriza control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chk_Autoriza;
        
        /// <summary>
        /// lblNum_Employee control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblNum_Employee;
        
        /// <summary>
        /// txtNumberEmployee control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtNumberEmployee;
        
        /// <summary>
        /// txtPersonalIdentifier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtPersonalIdentifier;
        
        /// <summary>
        /// hdfCandidateID control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfCandidateID;
        
        /// <summary>
        /// rfvPersonalIdentifier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPersonalIdentifier;
        
        /// <summary>
        /// lblLastUpdateText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLastUpdateText;
        
        /// <summary>
        /// lblLastUpdate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLastUpdate;
        
        /// <summary>
        /// imgPersonalPhotography control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image imgPersonalPhotography;
        
        /// <summary>
        /// btnUpdatePhotograph control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnUpdatePhotograph;
        
        /// <summary>
        /// lblFullNameText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblFullNameText;
        
        /// <summary>
        /// cvlFullName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator cvlFullName;
        
        /// <summary>
        /// txtFirstName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        
        /// <summary>
        /// wmkFirstName control.
        /// </summary>
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender wmkFirstName;
        
        /// <summary>
        /// txtMiddleName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtMiddleName;
        
        /// <summary>
        /// wmkSecondName control.
        /// </summary>
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender wmkSecondName;
        
        /// <summary>
        /// txtFirstLastName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtFirstLastName;
        
        /// <summary>
        /// wmkFirstLastName control.
        /// </summary>
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender wmkFirstLastName;
        
        /// <summary>
        /// txtSecondLastName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtSecondLastName;
        
        /// <summary>
        /// wmkSecondLastName control.
        /// </summary>
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender wmkSecondLastName;
        
        /// <summary>
        /// lblBirthdayDateText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblBirthdayDateText;
        
        /// <summary>
        /// lblRequiredFormatText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblRequiredFormatText;
        
        /// <summary>
        /// lblDateFormatExample control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblDateFormatExample;
        
        /// <summary>
        /// hdfCurrentBirthday control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfCurrentBirthday;
        
        /// <summary>
        /// txtBirthdayDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtBirthdayDate;

        /// <summary>
        /// hdfBirthday control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfBirthday;
        
        /// <summary>
        /// mskBirthdayDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender mskBirthdayDate;
        
        /// <summary>
        /// cumBirthDay control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator cumBirthDay;
        
        /// <summary>
        /// dateValidator control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CompareValidator dateValidator;
        
        /// <summary>
        /// dateValidator2 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CompareValidator dateValidator2;
        
        /// <summary>
        /// lblAgeText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblAgeText;
        
        /// <summary>
        /// txtAge control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtAge;
        
        /// <summary>
        /// lblBirthplaceText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblBirthplaceText;
        
        /// <summary>
        /// ctrlBirthLocation control.
        /// </summary>
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.LocationControl ctrlBirthLocation;
        
        /// <summary>
        /// lblGenderText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblGenderText;
        
        /// <summary>
        /// rblGender control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButtonList rblGender;
        
        /// <summary>
        /// hdfGender control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfGender;
        
        /// <summary>
        /// lblMaritalStatusText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMaritalStatusText;
        
        /// <summary>
        /// ddlMaritalStatus control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlMaritalStatus;
        
        /// <summary>
        /// lblMobilePhoneText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMobilePhoneText;
        
        /// <summary>
        /// txtMobilePhone control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtMobilePhone;
        
        /// <summary>
        /// lblReferredBy control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblReferredBy;
        
        /// <summary>
        /// txtReferredBy control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtReferredBy;
        
        /// <summary>
        /// lblNationalityText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblNationalityText;
        
        /// <summary>
        /// ddlNationality control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlNationality;

        /// <summary>
        /// imgAddNationality control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton imgAddNationality;
        
        /// <summary>
        /// udpNationalities control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel udpNationalities;
        
        /// <summary>
        /// dtgNationalities control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView dtgNationalities;
        
        /// <summary>
        /// lblPhoneText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblPhoneText;
        
        /// <summary>
        /// txtPhone control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtPhone;
        
        /// <summary>
        /// lblEmailText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblEmailText;
        
        /// <summary>
        /// txtEmail control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        
        /// <summary>
        /// regEmail control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regEmail;
        
        /// <summary>
        /// rfcEmail control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfcEmail;
        
        /// <summary>
        /// lblFace control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblFace;
        
        /// <summary>
        /// txtFaceBook control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtFaceBook;
        
        /// <summary>
        /// LblTwitter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LblTwitter;
        
        /// <summary>
        /// txtTwitter control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtTwitter;
        
        /// <summary>
        /// lblRegister_CurrentLocationText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblRegister_CurrentLocationText;
        
        /// <summary>
        /// lblStreetText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblStreetText;
        
        /// <summary>
        /// txtStreet control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtStreet;

        /// <summary>
        /// lblRegister_SchoolingText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblRegister_SchoolingText;
        
        /// <summary>
        /// lblSchoolingLevelsText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblSchoolingLevelsText;
        
        /// <summary>
        /// SchoolingLevelsddl control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList SchoolingLevelsddl;
        
        /// <summary>
        /// rfvSchoolingLevels control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvSchoolingLevels;
        
        /// <summary>
        /// lblSchoolNameText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblSchoolNameText;
        
        /// <summary>
        /// ddlUniversity control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
        
        /// <summary>
        /// lblProfessionalCareerText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblProfessionalCareerText;
        
        /// <summary>
        /// ProfessionalCareerddl control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ProfessionalCareerddl;
        
        /// <summary>
        /// txtSchoolName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtSchoolName;
        
        /// <summary>
        /// txtwaterSchool control.
        /// </summary>
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtwaterSchool;
        
        /// <summary>
        /// txtOtherCareer control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtOtherCareer;
        
        /// <summary>
        /// txtwaterMarkOther control.
        /// </summary>
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender txtwaterMarkOther;
        
        /// <summary>
        /// ctrlSchoolLocation control.
        /// </summary>
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.LocationControl ctrlSchoolLocation;
        
        /// <summary>
        /// lblRegister_ProfessionalInformationText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblRegister_ProfessionalInformationText;
        
        /// <summary>
        /// lblLanguagesInformationText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLanguagesInformationText;
        
        /// <summary>
        /// lblLastCompanyNameText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLastCompanyNameText;
        
        /// <summary>
        /// txtLastCompanyName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtLastCompanyName;
        
        /// <summary>
        /// lblLastJobPositionText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLastJobPositionText;
        
        /// <summary>
        /// txtLastJobPosition control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtLastJobPosition;
        
        /// <summary>
        /// imgCurriculumImage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image imgCurriculumImage;
        
        /// <summary>
        /// lblCurriculum control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCurriculum;
        
        /// <summary>
        /// prueba control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label prueba;
        
        /// <summary>
        /// btnUpdateCurriculum control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnUpdateCurriculum;
        
        /// <summary>
        /// btnDownloadCurriculum control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnDownloadCurriculum;
        
        /// <summary>
        /// lblLanguageText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLanguageText;
        
        /// <summary>
        /// ddlLanguages control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlLanguages;
        
        /// <summary>
        /// chkNativeLanguage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkNativeLanguage;
        
        /// <summary>
        /// lblLanguageDomainText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLanguageDomainText;
        
        /// <summary>
        /// rblLanguageDomainType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButtonList rblLanguageDomainType;
        
        /// <summary>
        /// lblLanguagePercentageInstructionText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLanguagePercentageInstructionText;
        
        /// <summary>
        /// txtLanguageDomainPercentage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtLanguageDomainPercentage;
        
        /// <summary>
        /// filPercentText control.
        /// </summary>
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filPercentText;
        
        /// <summary>
        /// imgAddLanguage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton imgAddLanguage;
        
        /// <summary>
        /// lblLanguageDomainLevelText control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLanguageDomainLevelText;
        
        /// <summary>
        /// ddlLanguageDomainLevel control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlLanguageDomainLevel;
        
        /// <summary>
        /// lblAssessmentScore control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblAssessmentScore;
        
        /// <summary>
        /// txtAssessmentScore control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtAssessmentScore;
        
        /// <summary>
        /// filScoreText control.
        /// </summary>
        protected global::AjaxControlToolkit.FilteredTextBoxExtender filScoreText;
        
        /// <summary>
        /// udpLanguages control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel udpLanguages;
        
        /// <summary>
        /// dtgLanguages control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView dtgLanguages;
        
        /// <summary>
        /// hdn_personId control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_personId;
        
        /// <summary>
        /// hdn_personprocessId control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_personprocessId;
        
        /// <summary>
        /// hdn_jobPositionId control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_jobPositionId;
        
        /// <summary>
        /// hdn_workPlaceId control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_workPlaceId;
        
        /// <summary>
        /// hdn_IsCandidate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdn_IsCandidate;
        
        /// <summary>
        /// pnlImage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlImage;
        
        /// <summary>
        /// fluPersonalPhoto2 control.
        /// </summary>
        protected global::AjaxControlToolkit.AsyncFileUpload fluPersonalPhoto2;
        
        /// <summary>
        /// cumPhotography control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator cumPhotography;
        
        /// <summary>
        /// imgLoader control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image imgLoader;
        
        /// <summary>
        /// btn_Close control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton btn_Close;
        
        /// <summary>
        /// modCurriculum control.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender modCurriculum;
        
        /// <summary>
        /// modImage control.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender modImage;
        
        /// <summary>
        /// Boton control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button Boton;
        
        /// <summary>
        /// pnlJobPosition control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlJobPosition;
        
        /// <summary>
        /// pnlJobPosition_Title control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlJobPosition_Title;
        
        /// <summary>
        /// lblJobPosition_Title control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblJobPosition_Title;
        
        /// <summary>
        /// jobPositionSearch control.
        /// </summary>
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.JobPositionsSearchControl jobPositionSearch;
        
        /// <summary>
        /// btnCancelJobPosition control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ImageButton btnCancelJobPosition;
        
        /// <summary>
        /// modJobPosition control.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender modJobPosition;
        
        /// <summary>
        /// hdfIsPhoto control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdfIsPhoto;
    }
}

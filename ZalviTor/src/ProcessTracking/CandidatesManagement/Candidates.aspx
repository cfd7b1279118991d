<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.Candidates" Title="Candidates" %>
<%@ Register TagPrefix="uc" TagName="PsychometricProgrammingControl" Src="~/Resources/UIControls/PsychometricProgrammingControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="RequisitionControl" Src="~/Resources/UIControls/RequisitionControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Share_Documents_Control" Src="~/Resources/UIControls/Share_Documents_Control.ascx" %>
<%@ Register TagPrefix="uc" TagName="WebProgressBar" Src="~/Resources/UIControls/WebProgressBar.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:LinkButton ID="lnkRequisition" runat="server" />
        <asp:Panel ID="pnlRequisition" runat="server" ></asp:Panel>
        <uc:RequisitionControl ID="ctrlRequisition" runat="server" />
        <asp:Button ID="btnCloseRequisition" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modRequisition" runat="server" TargetControlID="modRequisitionTarget" PopupControlID="pnlRequisition" />
        <asp:UpdatePanel ID="upAddCandidate" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnAddCandidates" runat="server" />
        <div id="divContadorEvaluaciones" runat="server"></div>
        <asp:Label ID="lblEvaluacionesDisponibles" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modAddCandidate" runat="server" TargetControlID="modAddCandidateTarget" />
        <asp:UpdatePanel ID="upShareDocuments" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnShareDocuments" runat="server" OnClick="btnShareDocuments_Click" />
        <asp:Button ID="btnMostrar" runat="server" />
        <div id="div1" runat="server"></div>
        <asp:Label ID="Label1" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modShareCandidates" runat="server" TargetControlID="modShareCandidatesTarget" PopupControlID="pnlShareDocuments" />
        <asp:Panel ID="pnlShareDocuments" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlShareDocuments_title" runat="server" ></asp:Panel>
        <asp:ImageButton ID="imgDoctosClose" runat="server" />
        <asp:Label ID="lblShareDocuments_title" runat="server" />
        <uc:Share_Documents_Control ID="shareDocumentsControl" runat="server" />
        <asp:Panel ID="pnlAdvancedSearch" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlAdvancedSearch_Title" runat="server" ></asp:Panel>
        <asp:Label ID="lblAdvancedSearch_Title" runat="server" />
        <asp:UpdatePanel ID="upAdvancedSearch" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblAdvancedSearch_PersonalIdentifierText" runat="server" />
        <asp:TextBox ID="txtAdvancedSearch_PersonalIdentifier" runat="server" />
        <asp:RequiredFieldValidator ID="rfvPersonalIdentifier" runat="server" ValidationGroup="rfvPersonalIdentifier" ErrorMessage="*" ControlToValidate="txtAdvancedSearch_PersonalIdentifier" />
        <asp:Label ID="lblAdvancedSearch_BirthdayDateText" runat="server" />
        <asp:TextBox ID="txtAdvancedSearch_BirthdayDate" runat="server" />
        <asp:RequiredFieldValidator ID="rfvBirthdayDate" runat="server" ValidationGroup="rfvBirthdayDate" ErrorMessage="*" ControlToValidate="txtAdvancedSearch_BirthdayDate" />
        <asp:Label ID="lblFormat" runat="server" />
        <asp:CustomValidator ID="cvBirthdate" runat="server" ValidationGroup="cvBirthdate" ErrorMessage="*" OnServerValidate="ValidateBirthDate" />
        <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="MaskedEditExtender1Target" Mask="99/99/9999" MaskType="Date" />
        <asp:Label ID="lblAdvancedSearch_EmailText" runat="server" />
        <asp:TextBox ID="txtAdvancedSearch_Email" runat="server" />
        <asp:RegularExpressionValidator ID="regEmail" runat="server" ValidationGroup="regEmail" ErrorMessage="*" ControlToValidate="txtAdvancedSearch_Email" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ValidationGroup="RequiredFieldValidator2" ErrorMessage="*" ControlToValidate="RequiredFieldValidator2Target" />
        <asp:Label ID="lblAdvancedSearch_GenderText" runat="server" />
        <asp:RadioButtonList ID="rblAdvancedSearch_Gender" runat="server"><asp:ListItem Text="Masculino" Value="M" /><asp:ListItem Text="Femenino" Value="F" /></asp:RadioButtonList>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ValidationGroup="RequiredFieldValidator3" ErrorMessage="*" ControlToValidate="RequiredFieldValidator3Target" />
        <asp:Label ID="lblAdvancedSearch_FullNameText" runat="server" />
        <asp:TextBox ID="txtAdvancedSearch_FirstName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkAdvancedSearch_FirstName" runat="server" TargetControlID="txtAdvancedSearch_FirstName" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ValidationGroup="RequiredFieldValidator4" ErrorMessage="*" ControlToValidate="RequiredFieldValidator4Target" />
        <asp:TextBox ID="txtAdvancedSearch_MiddleName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkAdvancedSearch_MiddleName" runat="server" TargetControlID="txtAdvancedSearch_MiddleName" />
        <asp:TextBox ID="txtAdvancedSearch_FirstLastName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkAdvancedSearch_FirstLastName" runat="server" TargetControlID="txtAdvancedSearch_FirstLastName" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ValidationGroup="RequiredFieldValidator5" ErrorMessage="*" ControlToValidate="RequiredFieldValidator5Target" />
        <asp:TextBox ID="txtAdvancedSearch_SecondLastName" runat="server" />
        <ajaxToolkit:TextBoxWatermarkExtender ID="wmkAdvancedSearch_SecondLastName" runat="server" TargetControlID="txtAdvancedSearch_SecondLastName" />
        <asp:UpdatePanel ID="udpPersonList" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="gdvPeopleSearch" runat="server" OnRowDataBound="gdvPeopleSearch_RowDataBound" OnPageIndexChanging="gdvPeopleSearch_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblFullName" runat="server" />
                <asp:Label ID="lblDescription" runat="server" />
                <asp:LinkButton ID="btnSelectCandidate" runat="server" Text="Seleccionar" CommandName="PERSON_SELECTED" OnCommand="OnCommand"
                    CommandArgument='<%# Eval("id_persona") + "&" + Eval("identificador_personal") + "&" + Eval("primer_nombre") + "&" + Eval("segundo_nombre") + "&" + Eval("apellido_paterno") + "&" + Eval("apellido_materno") + "&" + Eval("fecha_nacimiento") + "&" + Eval("sexo") + "&" + Eval("correo_electronico") %>' />
                <asp:Label ID="lblGender" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:ImageButton ID="btnAdvancedSearch_CleanControls" runat="server" OnClick="btnAdvancedSearch_CleanControls_Click" />
        <asp:ImageButton ID="btnAdvancedSearch_SearchCandidate" runat="server" OnClick="btnAdvancedSearch_SearchCandidate_Click" />
        <asp:ImageButton ID="btnAdvancedSearch_SaveCandidate" runat="server" OnClick="btnAdvancedSearch_SaveCandidate_Click" />
        <asp:ImageButton ID="btnAdvancedSearch_Close" runat="server" OnClick="btnAdvancedSearch_Close_Click" />
        <asp:Label ID="lblInformationTitle" runat="server" />
        <asp:UpdatePanel ID="upVacantInformation" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblResponsibleNameText" runat="server" />
        <asp:Label ID="lblResponsibleName" runat="server" />
        <asp:DropDownList ID="ddlRecruiters" runat="server" />
        <asp:CheckBox ID="cbAllRecruiters" runat="server" OnCheckedChanged="cbAllRecruiters_CheckedChanged" AutoPostBack="true" />
        <asp:Label ID="lblAssessmentGroupNameText" runat="server" />
        <asp:Label ID="lblVacantName" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:HiddenField ID="hdfRecruiterDate" runat="server" />
        <asp:Label ID="lblRecruiterEndDate" runat="server" />
        <asp:TextBox ID="tbRecruiterEndDate" runat="server" />
        <asp:Image ID="imgRecruiterBeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calBeginDate" runat="server" TargetControlID="txtBeginDate" />
        <asp:Label ID="lblGeneralResponsibleText" runat="server" />
        <asp:Label ID="lblGeneralResponsible" runat="server" />
        <asp:Label ID="lblBusyWorkplacesText" runat="server" />
        <asp:Label ID="lblBusyWorkplaces" runat="server" />
        <asp:Label ID="lblProgressAdvantageText" runat="server" />
        <uc:WebProgressBar ID="webProgressBar" runat="server" />
        <asp:Label ID="lblDaysText" runat="server" />
        <asp:Label ID="lblAssignedWorkplacesText" runat="server" />
        <asp:Label ID="lblAssignedWorkplaces" runat="server" />
        <asp:TextBox ID="tbAssignedWorkplaces" runat="server" />
        <asp:ImageButton ID="btnSaveChanges" runat="server" OnClick="btnSaveChanges_Click" />
        <asp:Label ID="lblSearchPanelText" runat="server" />
        <asp:Label ID="lblCandidateName" runat="server" />
        <asp:TextBox ID="txtCandidateName" runat="server" />
        <asp:Label ID="lblCandidateStatusText" runat="server" />
        <asp:DropDownList ID="ddlCandidateStatus" runat="server" />
        <asp:Label ID="lblRegisterDateText" runat="server" />
        <asp:Label ID="lblBeginDateText" runat="server" />
        <asp:TextBox ID="txtBeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calBeginCalendar" runat="server" TargetControlID="txtBeginDate" />
        <asp:Label ID="lblEndDateText" runat="server" />
        <asp:TextBox ID="txtEndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calEndCalendar" runat="server" TargetControlID="calEndCalendarTarget" />
        <asp:ImageButton ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:UpdatePanel ID="udpCandidates" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblTotalRows" runat="server" />
        <asp:Label ID="lblCandidateText" runat="server" />
        <asp:ImageButton ID="imgProgrammingTest" runat="server" OnClick="imgProgrammingTest_Click" />
        <asp:HyperLink ID="imgAuxiliarLink" runat="server" />
        <asp:Label ID="lnkSelectAllCandidates" runat="server" />
        <asp:HiddenField ID="hdnCurrentID" runat="server" />
        <asp:HiddenField ID="hdnCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnFoundRegisters" runat="server" />
        <asp:HiddenField ID="hdnFiltersSearch" runat="server" />
        <asp:HiddenField ID="hdnPeoplePPChecked" runat="server" />
        <asp:HiddenField ID="hdnAllCandidatesCons" runat="server" />
        <asp:GridView ID="gdvPeople" runat="server" OnRowCreated="gdvPeople_RowCreated" OnRowDataBound="gdvPeople_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <uc:WebProgressBar ID="webInterviewProgressBar" runat="server" />
                <uc:WebProgressBar ID="webPsichometryProgressBar" runat="server" />
                <asp:CheckBox ID="chkSelected" runat="server" />
                <asp:CheckBox ID="chkCheckedCandidate" runat="server" />
                <asp:HiddenField ID="hdfCheckedCandidateID" runat="server" Value='<%# Eval("id_persona_proceso") %>' />
                <asp:Label ID="lblCandidateName" runat="server" />
            </ItemTemplate></asp:TemplateField><asp:TemplateField /></Columns>
        </asp:GridView>
        <asp:LinkButton ID="lknProgrammingInterviews" runat="server" Text="Programar entrevistas" OnClick="lknProgrammingInterviews_Click" />
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:Panel ID="pnlProgrammingControl" runat="server" ></asp:Panel>
        <uc:PsychometricProgrammingControl ID="psiProgramminControl" runat="server" />
        <asp:Button ID="btnCloseProgrammingControl" runat="server" OnClick="btnCloseProgrammingControl_Click" />
        <ajaxToolkit:ModalPopupExtender ID="modalProgrammingControl" runat="server" TargetControlID="modalProgrammingControlTarget" PopupControlID="pnlProgrammingControl" />
        <asp:HiddenField ID="hdnOrgLevel" runat="server" />
        <asp:HiddenField ID="hdnOrgLevBilingual" runat="server" />
        <asp:HiddenField ID="hdfPersonID" runat="server" />
        <asp:HiddenField ID="hfFechaMetaVacante" runat="server" />
        <asp:HiddenField ID="hfRecursosAsignados" runat="server" />
        <asp:HiddenField ID="hfRecursosContratadasReclutador" runat="server" />
        <asp:HiddenField ID="hdfFastTracking" runat="server" />
        <asp:HiddenField ID="hdfVacancyStatusID" runat="server" />
        <asp:Button ID="modRequisitionTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modAddCandidateTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modShareCandidatesTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:TextBox ID="MaskedEditExtender1Target" runat="server" style="display:none" />
        <asp:TextBox ID="RequiredFieldValidator2Target" runat="server" style="display:none" />
        <asp:TextBox ID="RequiredFieldValidator3Target" runat="server" style="display:none" />
        <asp:TextBox ID="RequiredFieldValidator4Target" runat="server" style="display:none" />
        <asp:TextBox ID="RequiredFieldValidator5Target" runat="server" style="display:none" />
        <asp:TextBox ID="calEndCalendarTarget" runat="server" style="display:none" />
        <asp:Button ID="modalProgrammingControlTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

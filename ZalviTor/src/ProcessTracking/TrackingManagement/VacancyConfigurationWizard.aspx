<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.VacancyConfigurationWizard" Title="VacancyConfigurationWizard" %>
<%@ Register TagPrefix="uc" TagName="JobPositionsSearchControl" Src="~/Resources/UIControls/JobPositionsSearchControl.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <sec:SecurityWebControl ID="securityWebControl" runat="server" />
        <asp:UpdatePanel ID="udpGeneralConfiguration" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ValidationSummary ID="sumGeneralConfiguration" runat="server" />
        <asp:ValidationSummary ID="sumRecruiters" runat="server" />
        <asp:ValidationSummary ID="sumInterviewers" runat="server" />
        <asp:Panel ID="pnlGeneralConfiguration" runat="server" ></asp:Panel>
        <asp:HiddenField ID="hdfToday" runat="server" />
        <asp:Label ID="lblGeneralInformationTitleText" runat="server" />
        <asp:CheckBox ID="chkUseFastTracking" runat="server" OnCheckedChanged="chkUseFastTracking_CheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="txtJobPosition" runat="server" />
        <asp:ImageButton ID="imgAddJobPosition" runat="server" OnClick="imgAddJobPosition_Click" />
        <asp:Button ID="btnHideAddJobPostion" runat="server" />
        <asp:TextBox ID="hdfJobPositionID" runat="server" />
        <asp:RequiredFieldValidator ID="rfvJobPosition" runat="server" ValidationGroup="rfvJobPosition" ErrorMessage="*" ControlToValidate="txtJobPosition" />
        <asp:TextBox ID="txtAlias" runat="server" />
        <asp:TextBox ID="txtGeneralWorkplaces" runat="server" />
        <ajaxToolkit:MaskedEditExtender ID="meeGeneralWorkplaces" runat="server" TargetControlID="txtGeneralWorkplaces" Mask="99/99/9999" MaskType="Date" />
        <asp:RequiredFieldValidator ID="rfvWorkplaces" runat="server" ValidationGroup="rfvWorkplaces" ErrorMessage="*" ControlToValidate="txtGeneralWorkplaces" />
        <asp:Panel ID="pnlJobPosition" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlJobPosition_Title" runat="server" ></asp:Panel>
        <asp:Label ID="lblJobPosition_Title" runat="server" />
        <asp:UpdatePanel ID="udp" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:JobPositionsSearchControl ID="jobPositionSearch" runat="server" />
        <asp:ImageButton ID="btnCancelJobPosition" runat="server" OnClick="btnCancelJobPosition_Click" />
        <ajaxToolkit:ModalPopupExtender ID="modJobPosition" runat="server" TargetControlID="modJobPositionTarget" PopupControlID="pnlJobPosition" />
        <asp:Label ID="lblDurationTitle" runat="server" />
        <asp:Label ID="lblBeginDate" runat="server" />
        <asp:TextBox ID="txtGlobalBeginDate" runat="server" />
        <asp:Image ID="imgBeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calBeginDate" runat="server" TargetControlID="txtGlobalBeginDate" />
        <asp:Label ID="lblEndDateText" runat="server" />
        <asp:TextBox ID="txtGlobalEndDate" runat="server" />
        <asp:Image ID="imgEndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calEndDate" runat="server" TargetControlID="txtGlobalEndDate" />
        <asp:Label ID="lblDurationText" runat="server" />
        <asp:HiddenField ID="hdfGlobalDuration" runat="server" />
        <asp:Label ID="lblGlobalDuration" runat="server" />
        <asp:CustomValidator ID="cumGlobalDuration" runat="server" ValidationGroup="cumGlobalDuration" ErrorMessage="*" />
        <asp:Label ID="lblGeneralResponsible" runat="server" />
        <asp:Label ID="lblGeneralResponsibleText" runat="server" />
        <asp:UpdatePanel ID="udpGeneralResponsible" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlGeneralResponsible" runat="server" />
        <asp:RequiredFieldValidator ID="rfvGeneralResponsible" runat="server" ValidationGroup="rfvGeneralResponsible" ErrorMessage="*" ControlToValidate="ddlGeneralResponsible" />
        <asp:CheckBox ID="chkDefaultResponsible" runat="server" OnCheckedChanged="chkDefaultResponsible_CheckedChanged" AutoPostBack="true" />
        <asp:CheckBox ID="chkAllPersonalForResponsible" runat="server" OnCheckedChanged="chkAllPersonalForResponsible_CheckedChanged" AutoPostBack="true" />
        <asp:Panel ID="pnlVacancyHead" runat="server" ></asp:Panel>
        <asp:Label ID="lblVacancyHeadText" runat="server" />
        <asp:Label ID="lblVacancyHead" runat="server" />
        <asp:UpdatePanel ID="udpVacancyHead" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlVacancyHead" runat="server" />
        <asp:RequiredFieldValidator ID="rfvVacancyHead" runat="server" ValidationGroup="rfvVacancyHead" ErrorMessage="*" ControlToValidate="ddlVacancyHead" />
        <asp:Label ID="lblConfigurationTitle" runat="server" />
        <asp:Label ID="lblConfigurationInstructionText" runat="server" />
        <asp:UpdatePanel ID="udpSteps" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnlWizardTabs" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlStepTitle_1" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep_1" runat="server" />
        <asp:Panel ID="pnlStepTitle_2" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep_2" runat="server" />
        <asp:Panel ID="pnlStepTitle_3" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep_3" runat="server" />
        <asp:Panel ID="pnlStepTitle_4" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep_4" runat="server" />
        <asp:Panel ID="pnlWizardSteps" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlStep_1" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep1_WelcomeText" runat="server" />
        <asp:Label ID="lblStep1_Instruction_1" runat="server" />
        <asp:Label ID="lblStep1_Intruction_2" runat="server" />
        <asp:Button ID="btnNext_1" runat="server" OnClick="btnNext_1_Click" />
        <asp:Panel ID="pnlStep_2" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep2_Instruction" runat="server" />
        <asp:Label ID="lblStep2_Title" runat="server" />
        <asp:Button ID="btnStep2_ResetWizard" runat="server" />
        <asp:Label ID="lblRecruiters" runat="server" />
        <asp:DropDownList ID="ddlRecruiters" runat="server" />
        <asp:CheckBox ID="chkGetAllRecruiters" runat="server" OnCheckedChanged="chkGetAllRecruiters_CheckedChanged" AutoPostBack="true" />
        <asp:RequiredFieldValidator ID="rfvRecruiters" runat="server" ValidationGroup="rfvRecruiters" ErrorMessage="*" ControlToValidate="ddlRecruiters" />
        <asp:Label ID="lblStep2_BeginDate" runat="server" />
        <asp:TextBox ID="txtStep2_BeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtStep2_BeginDate_CalendarExtender" runat="server" TargetControlID="txtStep2_BeginDate" />
        <asp:Image ID="imgStep2_BeginDate" runat="server" />
        <asp:Label ID="lblRecruiterDurationText" runat="server" />
        <asp:Label ID="lblRecruiterDuration" runat="server" />
        <asp:HiddenField ID="hdfRecruiterDuration" runat="server" />
        <asp:Label ID="lblStep2_WorkplacesNumber" runat="server" />
        <asp:DropDownList ID="ddlRecruiterWorkplaces" runat="server" />
        <asp:HiddenField ID="hdfStep2_CurrentWorkplacesCounter" runat="server" />
        <asp:Button ID="btnAddResponsible" runat="server" OnClick="btnAddResponsible_Click" />
        <asp:CustomValidator ID="cumRecruiter" runat="server" ValidationGroup="cumRecruiter" ErrorMessage="*" />
        <asp:Label ID="lblStep2_EndDate" runat="server" />
        <asp:TextBox ID="txtStep2_EndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtStep2_EndDate_CalendarExtender" runat="server" TargetControlID="txtStep2_EndDate" />
        <asp:Image ID="imgStep2_EndDate" runat="server" />
        <asp:GridView ID="dtgRecruiters" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="btnBack_2" runat="server" OnClick="btnBack_2_Click" />
        <asp:Button ID="btnNext_2" runat="server" OnClick="btnNext_2_Click" />
        <asp:Panel ID="pnlStep_3" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep3_Title" runat="server" />
        <asp:Button ID="btnStep3_ResetWizard" runat="server" />
        <asp:Label ID="lblStep3_Instruction" runat="server" />
        <asp:Label ID="lblStep3_InterviewerNameText" runat="server" />
        <asp:DropDownList ID="ddlInterviewers" runat="server" />
        <asp:RequiredFieldValidator ID="rfvInterviewers" runat="server" ValidationGroup="rfvInterviewers" ErrorMessage="*" ControlToValidate="ddlInterviewers" />
        <asp:CheckBox ID="chkAllInterviewers" runat="server" OnCheckedChanged="chkAllInterviewers_CheckedChanged" AutoPostBack="true" />
        <asp:Button ID="btnAddInterviewer" runat="server" OnClick="btnAddInterviewer_Click" />
        <asp:Label ID="lblInterviewersListText" runat="server" />
        <asp:GridView ID="dtgInterviewers" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="btnBack_3" runat="server" OnClick="btnBack_3_Click" />
        <asp:Button ID="btnNext_3" runat="server" OnClick="btnNext_3_Click" />
        <asp:Panel ID="pnlStep_4" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep4_Title" runat="server" />
        <asp:Label ID="lblStep4_Instruction_1" runat="server" />
        <asp:Label ID="lblStep4_Instruction_2" runat="server" />
        <asp:Button ID="btnBack_4" runat="server" OnClick="btnBack_4_Click" />
        <asp:Button ID="btnActivateProcess" runat="server" OnClick="btnActivateProcess_Click" />
        <asp:Button ID="modJobPositionTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

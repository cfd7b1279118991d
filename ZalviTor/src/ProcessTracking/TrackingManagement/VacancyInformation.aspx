<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.VacancyInformation" Title="VacancyInformation" %>
<%@ Register TagPrefix="uc" TagName="RequisitionControl" Src="~/Resources/UIControls/RequisitionControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WebProgressBar" Src="~/Resources/UIControls/WebProgressBar.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:LinkButton ID="lnkRequisition" runat="server" />
        <asp:Panel ID="pnlRequisition" runat="server" ></asp:Panel>
        <uc:RequisitionControl ID="ctrlRequisition" runat="server" />
        <asp:Button ID="btnCloseRequisition" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modRequisition" runat="server" TargetControlID="modRequisitionTarget" PopupControlID="pnlRequisition" />
        <asp:UpdatePanel ID="udpInformation" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btnEditInformation" runat="server" OnClick="btnEditInformation_Click" />
        <asp:ImageButton ID="btnSaveVacancy" runat="server" OnClick="btnSaveVacancy_Click" />
        <asp:ImageButton ID="btnCancelEdition" runat="server" OnClick="btnCancelEdition_Click" />
        <asp:Label ID="lblJobPositionInformationText" runat="server" />
        <asp:HiddenField ID="hdfJobPositionID" runat="server" />
        <asp:Label ID="lblJobPositionNameText" runat="server" />
        <asp:Label ID="lblJobPositionName" runat="server" />
        <asp:Label ID="lblOrganizationalLevelText" runat="server" />
        <asp:Label ID="lblOrganizationalLevel" runat="server" />
        <asp:Label ID="lblAdministrativeElementText" runat="server" />
        <asp:Label ID="lblAdministrativeElement" runat="server" />
        <asp:Label ID="lblGeneralInformationText" runat="server" />
        <asp:Label ID="lblVacancyIDText" runat="server" />
        <asp:Label ID="lblVacancyID" runat="server" />
        <asp:HiddenField ID="hdfVacancyID" runat="server" />
        <asp:CheckBox ID="chkFastTracking" runat="server" />
        <asp:Label ID="lblVacancyAliasText" runat="server" />
        <asp:Label ID="lblVacancyAlias" runat="server" />
        <asp:TextBox ID="txtAlias" runat="server" />
        <asp:Label ID="lblStatusText" runat="server" />
        <asp:HiddenField ID="hdfStatusID" runat="server" />
        <asp:Label ID="lblStatus" runat="server" />
        <asp:DropDownList ID="ddlStatus" runat="server" />
        <asp:RequiredFieldValidator ID="rfvStatus" runat="server" ValidationGroup="rfvStatus" ErrorMessage="*" ControlToValidate="ddlStatus" />
        <asp:Label ID="lblGeneralResponsibleText" runat="server" />
        <asp:HiddenField ID="hdfRecruiterID" runat="server" />
        <asp:HiddenField ID="hdfGeneralResponsibleID" runat="server" />
        <asp:Label ID="lblGeneralResponsible" runat="server" />
        <asp:Panel ID="pnlGeneralResponsible" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpGeneralResponsible" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlGeneralResponsible" runat="server" />
        <asp:CheckBox ID="chkAllResponsibles" runat="server" OnCheckedChanged="chkAllResponsibles_CheckedChanged" AutoPostBack="true" />
        <asp:RequiredFieldValidator ID="rfvGeneralResponsible" runat="server" ValidationGroup="rfvGeneralResponsible" ErrorMessage="*" ControlToValidate="ddlGeneralResponsible" />
        <asp:Label ID="lblVacancyHeadText" runat="server" />
        <asp:HiddenField ID="hdfVacancyHeadID" runat="server" />
        <asp:Label ID="lblVacancyHead" runat="server" />
        <asp:Panel ID="pnlVacancyHead" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpVacancyHead" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlVacancyHead" runat="server" />
        <asp:CheckBox ID="chkAllVacancyHead" runat="server" OnCheckedChanged="chkAllVacancyHead_CheckedChanged" AutoPostBack="true" />
        <asp:RequiredFieldValidator ID="rfvVacancyHead" runat="server" ValidationGroup="rfvVacancyHead" ErrorMessage="*" ControlToValidate="ddlVacancyHead" />
        <asp:Label ID="lblAssignedWorkplacesText" runat="server" />
        <asp:Label ID="lblAssignedWorkplaces" runat="server" />
        <asp:Label ID="lblActiveWorkplacesText" runat="server" />
        <asp:Label ID="lblActiveWorkplaces" runat="server" />
        <asp:Label ID="lblBusyWorkplacesText" runat="server" />
        <asp:Label ID="lblBusyWorkplaces" runat="server" />
        <asp:Label ID="lblCalendarInformation" runat="server" />
        <asp:Label ID="lblProgressAdvantageText" runat="server" />
        <uc:WebProgressBar ID="webProgressBar" runat="server" />
        <asp:Label ID="lblTotalDaysText" runat="server" />
        <asp:Label ID="lblTotalDays" runat="server" />
        <asp:Label ID="lblActivationDateText" runat="server" />
        <asp:Label ID="lblActivationDate" runat="server" />
        <asp:Label ID="lblCurrentDaysText" runat="server" />
        <asp:Label ID="lblCurrentDays" runat="server" />
        <asp:Label ID="lblEndDateText" runat="server" />
        <asp:Label ID="lblEndDate" runat="server" />
        <asp:Label ID="lblExcedentDaysText" runat="server" />
        <asp:Label ID="lblExcedentDays" runat="server" />
        <asp:Label ID="lblCandidatesText" runat="server" />
        <asp:Label ID="lblCandidatesTotal" runat="server" />
        <asp:Label ID="lblInProcessCandidates" runat="server" />
        <asp:Label ID="lblContractedCandidates" runat="server" />
        <asp:Label ID="lblDiscardedCandidates" runat="server" />
        <asp:Label ID="lblPendingCandidates" runat="server" />
        <asp:HyperLink ID="hplCandidatesPage" runat="server" />
        <asp:Panel ID="pnlEntrevistadores" runat="server" ></asp:Panel>
        <asp:Label ID="Label2" runat="server" />
        <asp:HiddenField ID="hdnEntrevistador" runat="server" />
        <asp:Panel ID="pnlInterviewers" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep3_InterviewerNameText" runat="server" />
        <asp:DropDownList ID="ddlInterviewers" runat="server" />
        <asp:RequiredFieldValidator ID="rfvInterviewers" runat="server" ValidationGroup="rfvInterviewers" ErrorMessage="*" ControlToValidate="ddlInterviewers" />
        <asp:ImageButton ID="btnAddInterviewer" runat="server" OnClick="btnAddInterviewer_Click" />
        <asp:CheckBox ID="chkAllInterviewers" runat="server" OnCheckedChanged="chkAllInterviewers_CheckedChanged" AutoPostBack="true" />
        <asp:GridView ID="dtgInterviewers" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField><asp:TemplateField /><asp:TemplateField /></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlRecruiters" runat="server" ></asp:Panel>
        <asp:Label ID="lblRecruitersText" runat="server" />
        <asp:GridView ID="dtgRecruiters" runat="server" OnRowDataBound="dtgRecruiters_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="modRequisitionTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

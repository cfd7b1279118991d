<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.PeopleSearch.Search" Title="Search" %>
<%@ Register TagPrefix="uc" TagName="GeneralPsychometricProgramming" Src="~/Resources/UIControls/GeneralPsychometricProgramming.ascx" %>
<%@ Register TagPrefix="uc" TagName="JobPositionsSearchControl" Src="~/Resources/UIControls/JobPositionsSearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="LocationControl" Src="~/Resources/UIControls/LocationControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportSection" Src="~/Resources/UIControls/ReportSection.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserColumnsControl" Src="~/Resources/UIControls/UserColumnsControl.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Panel ID="pnlSharedDocuments" runat="server" ></asp:Panel>
        <asp:ImageButton ID="imgDoctosClose" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:UpdatePanel ID="upShareDocuments" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:LinkButton ID="lnkSharedDocuments" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:Button ID="btnSharedDocuments" runat="server" OnClick="btnSharedDocuments_Click" />
        <ajaxToolkit:ModalPopupExtender ID="modSharedDocuments" runat="server" TargetControlID="modSharedDocumentsTarget" PopupControlID="pnlSharedDocuments" />
        <asp:LinkButton ID="lnkPsiProgramming" runat="server" CommandName="P" OnCommand="OnCommand" />
        <asp:Button ID="btnHidePsi" runat="server" />
        <asp:Panel ID="pnlPsiProgrammingControl" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpTotalPsiProgramming" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblTotalPeopleForProgramming" runat="server" />
        <uc:GeneralPsychometricProgramming ID="psiProgrammingControl" runat="server" />
        <asp:UpdatePanel ID="udpPsiProgramming" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnCancelPsiProgramming" runat="server" OnClick="btnCancelPsiProgramming_Click" />
        <ajaxToolkit:ModalPopupExtender ID="modPsiProgrammingControl" runat="server" TargetControlID="modPsiProgrammingControlTarget" PopupControlID="pnlPsiProgrammingControl" />
        <asp:LinkButton ID="lnkMySearch" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:LinkButton ID="lnkSaveSearch" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:Panel ID="pnlSaveSearch" runat="server" ></asp:Panel>
        <asp:TextBox ID="txtSearchName" runat="server" />
        <asp:CustomValidator ID="rfvSearchName" runat="server" ValidationGroup="rfvSearchName" ErrorMessage="*" />
        <asp:HiddenField ID="hdnSearchCode" runat="server" />
        <asp:Button ID="btnSaveSearch" runat="server" OnClick="btnSaveSearch_Click" />
        <asp:Button ID="btnHideSaveSearch" runat="server" CommandName="E" OnCommand="OnCommand" />
        <ajaxToolkit:ModalPopupExtender ID="modSaveSearch" runat="server" TargetControlID="modSaveSearchTarget" PopupControlID="pnlSaveSearch" />
        <asp:LinkButton ID="lnkBulkEdition" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:UpdatePanel ID="udpHideMovePeople" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnAllPeople" runat="server" />
        <asp:Button ID="btnHideMovePeople" runat="server" OnClick="btnHideMovePeople_Click" />
        <asp:Button ID="btnHidePsiProgrammingControl" runat="server" OnClick="btnHidePsiProgrammingControl_Click" />
        <asp:Button ID="btnHideAddPerson" runat="server" OnClick="btnHideAddPerson_Click" />
        <asp:Panel ID="pnlMySearch" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpMySearch" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="gdvMySearch" runat="server" OnSelectedIndexChanged="gdvMySearch_SelectedIndexChanged" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:HiddenField ID="hdnCode" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="btnHideMySearch" runat="server" CommandName="E" OnCommand="OnCommand" />
        <ajaxToolkit:ModalPopupExtender ID="modMySearch" runat="server" TargetControlID="modMySearchTarget" PopupControlID="pnlMySearch" />
        <asp:Button ID="btnMockLoading" runat="server" />
        <asp:HiddenField ID="hdnIdPerson" runat="server" />
        <asp:HiddenField ID="hdnShowPsi" runat="server" />
        <asp:HiddenField ID="hdnShowComp" runat="server" />
        <asp:HiddenField ID="hdnShowInt" runat="server" />
        <asp:HiddenField ID="hdnRequestEventID" runat="server" />
        <asp:HiddenField ID="hdnElements" runat="server" />
        <asp:HiddenField ID="hdnElementID" runat="server" />
        <asp:Button ID="btnSearchElementsRelations" runat="server" OnClick="btnSearchElementsRelations_Click" />
        <asp:UpdatePanel ID="udpOrganizationalLevels" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlLevels" runat="server" />
        <asp:CheckBox ID="cb_Todos" runat="server" OnCheckedChanged="cb_Todos_CheckedChanged" AutoPostBack="true" />
        <asp:UpdatePanel ID="udpVacancyStatues" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlVacancyStatus" runat="server" OnSelectedIndexChanged="ddlVacancyStatus_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlPersonStatus" runat="server" />
        <asp:Panel ID="pnlAlias" runat="server" ></asp:Panel>
        <asp:TextBox ID="txbAlias" runat="server" />
        <asp:TextBox ID="txtPersonName" runat="server" />
        <asp:UpdatePanel ID="updFiltros" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlEvents" runat="server" />
        <asp:UpdatePanel ID="udpDueDate" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:TextBox ID="txtBeginRegisterDate" runat="server" />
        <asp:Image ID="imgBeginRegisterDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calBeginRegisterDate" runat="server" TargetControlID="txtBeginRegisterDate" />
        <asp:TextBox ID="txtEndRegisterDate" runat="server" />
        <asp:Image ID="imgEndRegisterDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calEndRegisterDate" runat="server" TargetControlID="txtEndRegisterDate" />
        <asp:CustomValidator ID="cvlRegisterDate" runat="server" ValidationGroup="cvlRegisterDate" ErrorMessage="*" />
        <asp:UpdatePanel ID="udpJobPositions" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlJobPositions" runat="server" />
        <asp:UpdatePanel ID="udpVacancies" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlVacancies" runat="server" />
        <asp:DropDownList ID="ddlCareers" runat="server" />
        <asp:DropDownList ID="ddlUniversity" runat="server" />
        <asp:TextBox ID="txtBeginYieldRange" runat="server" />
        <asp:TextBox ID="txtEndYieldRange" runat="server" />
        <asp:CustomValidator ID="cvlYieldRange" runat="server" ValidationGroup="cvlYieldRange" ErrorMessage="*" />
        <asp:Button ID="btnHideFilter" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="modalMessageTarget" />
        <asp:Label ID="lblReportTypeTitle" runat="server" />
        <asp:DropDownList ID="ddlReportType" runat="server" OnSelectedIndexChanged="ddlReportType_SelectedIndexChanged" AutoPostBack="true" />
        <asp:HiddenField ID="hdnIsComparative" runat="server" />
        <asp:UpdatePanel ID="udpCheckbox" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CheckBox ID="chkAllSearch" runat="server" OnCheckedChanged="chkAllSearch_CheckedChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkJobPositions" runat="server" OnClick="lnkJobPositions_Click" />
        <asp:Panel ID="pnlJobPosition" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlHeadJobPosition_Title" runat="server" ></asp:Panel>
        <asp:Label ID="lblHeadJobPosition_Title" runat="server" />
        <uc:JobPositionsSearchControl ID="jobPositionSearch" runat="server" />
        <asp:HiddenField ID="hdnJobPositionsCompare" runat="server" />
        <asp:ImageButton ID="btnCancelJobPosition" runat="server" CommandName="E" OnCommand="OnCommand" />
        <ajaxToolkit:ModalPopupExtender ID="modJobPosition" runat="server" TargetControlID="modJobPositionTarget" PopupControlID="pnlJobPosition" />
        <asp:UpdatePanel ID="udpReports" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="imgReports" runat="server" OnClick="imgReports_Click" />
        <ajaxToolkit:PopupControlExtender ID="ppLanguageReport" runat="server" TargetControlID="ppLanguageReportTarget" PopupControlID="pnlReportLanguage" />
        <asp:Panel ID="pnlReportLanguage" runat="server" ></asp:Panel>
        <asp:ImageButton ID="imgReportIngles" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:LinkButton ID="lnkbtnIngles" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:ImageButton ID="imgReportEspanol" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:LinkButton ID="LinkButton2" runat="server" CommandName="2" OnCommand="OnCommand" />
        <asp:UpdatePanel ID="updBtnSearchPeople" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnSearchPeople" runat="server" OnClick="btnSearchPeople_Click" />
        <asp:Button ID="btnHideBulkEdition" runat="server" OnClick="btnHideBulkEdition_Click" />
        <asp:Button ID="btnMovePeople" runat="server" OnClick="btnMovePeople_Click" />
        <asp:Button ID="btnSavePsiProgramming" runat="server" OnClick="btnSavePsiProgramming_Click" />
        <asp:Button ID="btnChangePersonStatus" runat="server" OnClick="btnChangePersonStatus_Click" />
        <asp:Panel ID="pnlUserColumns" runat="server" ></asp:Panel>
        <uc:UserColumnsControl ID="usrColumnsControl" runat="server" />
        <asp:UpdatePanel ID="udpUserColumnsConfiguration" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnSaveConfiguration" runat="server" OnClick="btnSaveConfiguration_Click" />
        <asp:Button ID="btnCancelConfiguration" runat="server" CommandName="E" OnCommand="OnCommand" />
        <ajaxToolkit:ModalPopupExtender ID="modUserColumns" runat="server" TargetControlID="modUserColumnsTarget" PopupControlID="pnlUserColumns" />
        <asp:Button ID="lnkMockUserColumns" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:UpdatePanel ID="udpPeople" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnIdCompany" runat="server" />
        <asp:HiddenField ID="hdnFoundRegisters" runat="server" />
        <asp:HiddenField ID="hdnSelectedRegisters" runat="server" />
        <asp:HiddenField ID="hdnIsUpdate" runat="server" />
        <asp:HiddenField ID="hdnCurrentID" runat="server" />
        <asp:HiddenField ID="hdnCurrentUpdate" runat="server" />
        <asp:HiddenField ID="hdnArrayPersonIDs" runat="server" />
        <asp:HiddenField ID="hdnArrayPersonIDsMasive" runat="server" />
        <asp:HiddenField ID="hdnSelectedCompanies" runat="server" />
        <asp:HiddenField ID="hdnIsSelectAll" runat="server" />
        <asp:HiddenField ID="hdnCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnFiltersSearched" runat="server" />
        <asp:Panel ID="pnlListTitle" runat="server" ></asp:Panel>
        <asp:Label ID="lblTitle" runat="server" />
        <asp:UpdatePanel ID="udpCalculateCompetences" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnCalculateCompetences" runat="server" OnClick="btnCalculateCompetences_Click" />
        <asp:Button ID="btnReSendCandidates" runat="server" OnClick="btnReSendCandidates_Click" />
        <asp:Panel ID="pnlWorking" runat="server" ></asp:Panel>
        <asp:Button ID="btnMokeButton" runat="server" CommandName="E" OnCommand="OnCommand" />
        <ajaxToolkit:ModalPopupExtender ID="mpeWorking" runat="server" TargetControlID="mpeWorkingTarget" PopupControlID="pnlWorking" />
        <asp:Label ID="lblFoundRegisters" runat="server" />
        <asp:Panel ID="pnlOptionsListPanel" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkSelectAll" runat="server" OnClick="lnkSelectAll_Click" />
        <asp:LinkButton ID="lnkUserColumns" runat="server" OnClick="lnkUserColumns_Click" />
        <asp:LinkButton ID="imgSectionReport" runat="server" CommandName="E" OnCommand="OnCommand" />
        <ajaxToolkit:PopupControlExtender ID="ppeSectionReportFormats" runat="server" TargetControlID="ppeSectionReportFormatsTarget" PopupControlID="pnlSectionReportFormats" />
        <asp:Panel ID="pnlSectionReportFormats" runat="server" ></asp:Panel>
        <uc:ReportSection ID="ucReportSection" runat="server" />
        <asp:Panel ID="pnlLegend" runat="server" ></asp:Panel>
        <asp:Button ID="btnUpdateInformation" runat="server" OnClick="btnUpdateInformation_Click" />
        <asp:Button ID="btnCancelUpdateInformation" runat="server" OnClick="btnCancelUpdateInformation_Click" />
        <asp:GridView ID="gdvPeople" runat="server" OnRowDataBound="gdvPeople_RowDataBound" OnRowCreated="gdvPeople_RowCreated" OnPageIndexChanging="gdvPeople_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <uc:LocationControl ID="ctrBirthLocation" runat="server" />
                <uc:LocationControl ID="ctrSchoolLocation" runat="server" />
                <uc:LocationControl ID="ctrLocation" runat="server" />
                <asp:CheckBox ID="chkSelected" runat="server" OnCheckedChanged="chkSelected_CheckedChanged" AutoPostBack="true" />
                <asp:Label ID="lblPersonStatus" runat="server" />
                <asp:Label ID="lblProcessStatus" runat="server" />
                <asp:DropDownList ID="ddlStatusPer" runat="server" />
                <asp:LinkButton ID="lnkCloseCurrentProcess" runat="server" />
                <asp:Image ID="imgIntegralReport" runat="server" />
                <asp:Image ID="imgInterviewReport" runat="server" />
                <asp:Image ID="imgCompetencesReport" runat="server" />
                <asp:Image ID="imgIA" runat="server" />
                <asp:Image ID="imgTMN" runat="server" />
                <asp:Image ID="imgBTA" runat="server" />
                <asp:Image ID="imgGDN" runat="server" />
                <asp:Image ID="imgCLE" runat="server" />
                <asp:Image ID="imgVPSW" runat="server" />
                <asp:Image ID="imgMMPI" runat="server" />
                <asp:Image ID="imgVALL" runat="server" />
                <asp:Image ID="imgRAV" runat="server" />
                <asp:Image ID="imgCP" runat="server" />
                <asp:Image ID="imgBAR" runat="server" />
                <asp:Image ID="imgLIFO" runat="server" />
                <asp:Image ID="imgPPV" runat="server" />
                <asp:Image ID="imgCPShort" runat="server" />
                <asp:Image ID="imgWON" runat="server" />
                <asp:Image ID="imgKOS" runat="server" />
            </ItemTemplate></asp:TemplateField><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /><asp:TemplateField /></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlUpdateOptions" runat="server" ></asp:Panel>
        <asp:HiddenField ID="hdnCurrentUpdateValue" runat="server" />
        <asp:TextBox ID="txtFirstName" runat="server" />
        <asp:ImageButton ID="imgFirstName" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:TextBox ID="txtSecondName" runat="server" />
        <asp:ImageButton ID="imgSecondName" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:TextBox ID="txtLastName" runat="server" />
        <asp:ImageButton ID="imgLastName" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:TextBox ID="txtSecondLastName" runat="server" />
        <asp:ImageButton ID="imgSecondLastName" runat="server" CommandName="E" OnCommand="OnCommand" />
        <uc:LocationControl ID="ctrlBirthLocationControl" runat="server" />
        <asp:ImageButton ID="imgBirthCity" runat="server" />
        <asp:TextBox ID="txtSchoolName" runat="server" />
        <asp:ImageButton ID="imgSchoolName" runat="server" CommandName="E" OnCommand="OnCommand" />
        <uc:LocationControl ID="ctrlSchoolLocationControl" runat="server" />
        <asp:ImageButton ID="imgSchoolCity" runat="server" />
        <asp:TextBox ID="txtLastJobPosition" runat="server" />
        <asp:ImageButton ID="imgLastJobPosition" runat="server" CommandName="P" OnCommand="OnCommand" />
        <asp:TextBox ID="txtLastCompany" runat="server" />
        <asp:ImageButton ID="imgLastCompany" runat="server" CommandName="P" OnCommand="OnCommand" />
        <uc:LocationControl ID="ctrlLocationControl" runat="server" />
        <asp:ImageButton ID="imgCurrentLocation" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:GridView ID="gdvPeopleEdit" runat="server" OnRowDataBound="gdvPeopleEdit_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="E" OnCommand="OnCommand" />
        <asp:Button ID="modSharedDocumentsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modPsiProgrammingControlTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modSaveSearchTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modMySearchTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modJobPositionTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="ppLanguageReportTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modUserColumnsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeWorkingTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="ppeSectionReportFormatsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btnCancelMovePeople" runat="server" Text="btnCancelMovePeople" OnClick="btnCancelMovePeople_Click" CausesValidation="false" />
        <asp:Button ID="btnReportList" runat="server" Text="btnReportList" OnClick="btnReportList_Click" CausesValidation="false" />
</asp:Content>

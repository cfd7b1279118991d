<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.Dashboard_S" Title="Dashboard_S" %>
<%@ Register TagPrefix="uc" TagName="AddPersonControl" Src="~/Resources/UIControls/AddPersonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Events" Src="~/Resources/UIControls/Events.ascx" %>
<%@ Register TagPrefix="uc" TagName="JobPositionsSearchControl" Src="~/Resources/UIControls/JobPositionsSearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="NotificationsControl" Src="~/Resources/UIControls/NotificationsControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Search_Documents_Control" Src="~/Resources/UIControls/Search_Documents_Control.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <sec:SecurityWebControl ID="securityWebControl" runat="server" />
        <asp:HiddenField ID="hdnCandidatosPorVencerSelectAll" runat="server" />
        <asp:HiddenField ID="hdnCandidatosPorVencerSelect" runat="server" />
        <asp:HiddenField ID="hdnCandidatosVencidosSelectAll" runat="server" />
        <asp:HiddenField ID="hdnCandidatosVencidosSelect" runat="server" />
        <asp:HiddenField ID="hdnCandidatosEnProcesoSelectAll" runat="server" />
        <asp:HiddenField ID="hdnCandidatosEnProcesoSelect" runat="server" />
        <asp:HiddenField ID="hdnVacantesPorVencerSelectAll" runat="server" />
        <asp:HiddenField ID="hdnVacantesPorVencerSelect" runat="server" />
        <asp:HiddenField ID="hdnDocumentosSelectAll" runat="server" />
        <asp:HiddenField ID="hdnDocumentosSelect" runat="server" />
        <asp:Button ID="btnRefreshInterviews" runat="server" OnClick="btnRefreshInterviews_Click" />
        <div id="Div2" runat="server"></div>
        <asp:Panel ID="pnlMenuContainer" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlAddPerson" runat="server" ></asp:Panel>
        <uc:AddPersonControl ID="personalInformationControl" runat="server" />
        <asp:Button ID="btnmock" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeAddPerson" runat="server" TargetControlID="mpeAddPersonTarget" PopupControlID="pnlAddPerson" />
        <asp:Panel ID="pnlMenuSearchPerson" runat="server" ></asp:Panel>
        <asp:TextBox ID="txtFindPerson" runat="server" />
        <asp:UpdatePanel ID="udpFindPerson" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btnFindPerson" runat="server" OnClick="btnFindPerson_Click" />
        <asp:Panel ID="pnlMenuAddEvent" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkAddEvent" runat="server" />
        <asp:Panel ID="pnlMenuAddVacant" runat="server" ></asp:Panel>
        <asp:HyperLink ID="lnkAddVacant" runat="server" />
        <asp:Panel ID="pnlMenuAddJobPosition" runat="server" ></asp:Panel>
        <asp:HyperLink ID="lnkAddJobPosition" runat="server" />
        <asp:Panel ID="pnlMenuAddUser" runat="server" ></asp:Panel>
        <asp:HyperLink ID="lnkAddUsuer" runat="server" />
        <asp:Panel ID="pnlMenuSearchDocument" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkSearchDocument" runat="server" />
        <asp:HyperLink ID="hplMyAccount" runat="server" />
        <div id="DivEntrevista" runat="server"></div>
        <asp:UpdatePanel ID="upE" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="dtgInterviews" runat="server" OnPageIndexChanging="dtgInterviews_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:HyperLink ID="hplJobPositionName" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <div id="DashboardColumn_Avisos" runat="server"></div>
        <asp:LinkButton ID="lnkConfigureNotifications" runat="server" />
        <asp:Panel ID="pnlNotifications" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpNotifications" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:NotificationsControl ID="ctrlNotifications" runat="server" />
        <asp:UpdatePanel ID="udpSaveNotifications" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnSaveNotifications" runat="server" OnClick="btnSaveNotifications_Click" />
        <asp:Button ID="btnCloseNotifications" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modNotifications" runat="server" TargetControlID="modNotificationsTarget" PopupControlID="pnlNotifications" />
        <asp:UpdatePanel ID="udoNotificationsSection" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <div id="divSharedDocuments" runat="server"></div>
        <asp:Label ID="Label1" runat="server" />
        <asp:LinkButton ID="lnkVerDocumentos" runat="server" OnClick="lnkVerDocumentos_Click" />
        <div id="CandidatosPorVencer" runat="server"></div>
        <asp:Label ID="lblToOverCome" runat="server" />
        <asp:GridView ID="gvCandidatosPorVencer" runat="server" OnPageIndexChanging="gvCandidatosPorVencer_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <div id="CandidatosVencidos" runat="server"></div>
        <asp:Label ID="lblDefeatedCounter" runat="server" />
        <asp:GridView ID="gvCandidatosVencidos" runat="server" OnPageIndexChanging="gvCandidatosVencidos_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <div id="CandidatosEnProceso" runat="server"></div>
        <asp:Label ID="lblInProcess" runat="server" />
        <asp:GridView ID="gvCandidatosEnProceso" runat="server" OnPageIndexChanging="gvCandidatosEnProceso_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="VacantesPorVencer" runat="server" ></asp:Panel>
        <asp:Label ID="lblVacanciesToOver" runat="server" />
        <asp:GridView ID="gvVacantesPorVencer" runat="server" OnPageIndexChanging="gvVacantesPorVencer_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <div id="ContratacionesRecientes" runat="server"></div>
        <asp:Label ID="lblHiredCount" runat="server" />
        <asp:GridView ID="gvConratacionesRecientes" runat="server" OnPageIndexChanging="gvConratacionesRecientes_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <div id="DocumentosPorVencer" runat="server"></div>
        <asp:Label ID="lblDocuments" runat="server" />
        <asp:GridView ID="gvDocumentos" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <div id="CursosRecomendados" runat="server"></div>
        <asp:Label ID="lblCourses" runat="server" />
        <asp:GridView ID="gdvCourses" runat="server" OnPageIndexChanging="gdvCourses_PageIndexChanging" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <div id="DivRequisiciones" runat="server"></div>
        <asp:HyperLink ID="hplHideRequisitionsPanel" runat="server" />
        <asp:CheckBox ID="chkFullFilter" runat="server" OnCheckedChanged="chkFullFilter_CheckedChanged" AutoPostBack="true" />
        <asp:CheckBox ID="chkPendingFilter" runat="server" />
        <asp:CheckBox ID="chkUnapprovedFilter" runat="server" />
        <asp:CheckBox ID="chkApprovedFilter" runat="server" />
        <asp:Button ID="btnNewRequisition" runat="server" OnClick="btnNewRequisition_Click" />
        <asp:LinkButton ID="lnkInbox" runat="server" OnClick="lnkInbox_Click" />
        <asp:LinkButton ID="lnkSent" runat="server" OnClick="lnkSent_Click" />
        <asp:Panel ID="divContentRequisitions" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpRequisitions" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="gdvRequisitions" runat="server" OnRowDataBound="gdvRequisitions_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblStatus" runat="server" />
                <asp:Image ID="imgInbox" runat="server" />
                <asp:Button ID="btnJobPositionName" runat="server" />
            </ItemTemplate></asp:TemplateField><asp:TemplateField /><asp:TemplateField /></Columns>
        </asp:GridView>
        <asp:Panel ID="divRequisitionForm" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpUpdatePanel" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnJobPositionID" runat="server" />
        <asp:HiddenField ID="hdnRequisitionID" runat="server" />
        <asp:HiddenField ID="hdnStatusID" runat="server" />
        <asp:HiddenField ID="hdnIsAuthorized" runat="server" />
        <asp:HiddenField ID="hdnIsRead" runat="server" />
        <asp:HiddenField ID="hdnIsUpdateComments" runat="server" />
        <asp:HiddenField ID="hdnIsRH" runat="server" />
        <asp:HiddenField ID="hdnIsApprover" runat="server" />
        <asp:HiddenField ID="hdnHeadVacancyID" runat="server" />
        <asp:HiddenField ID="hdnCurrentDate" runat="server" />
        <asp:HiddenField ID="hdnCommentsCounter" runat="server" />
        <asp:HiddenField ID="hdnBegginerID" runat="server" />
        <asp:HiddenField ID="hdnRejectedRequisitionID" runat="server" />
        <asp:HiddenField ID="hdnIsReset" runat="server" />
        <asp:Panel ID="pnlShowFlow" runat="server" ></asp:Panel>
        <asp:GridView ID="gdvRequisitionFlow" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="btnHideFlowPanel" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modRequisitionFlow" runat="server" TargetControlID="modRequisitionFlowTarget" PopupControlID="divRequisitionForm" />
        <asp:Label ID="lblRequisitionTitle" runat="server" />
        <asp:Label ID="lblRequisition" runat="server" />
        <asp:Label ID="lblDate" runat="server" />
        <asp:LinkButton ID="lnkShowRequisitionFlow" runat="server" />
        <asp:TextBox ID="txtJobPositionName" runat="server" />
        <asp:ImageButton ID="imgAddJobPosition" runat="server" OnClick="imgAddJobPosition_Click" />
        <asp:Button ID="btnHideAddJobPostion" runat="server" />
        <asp:RequiredFieldValidator ID="rfvJobPosition" runat="server" ValidationGroup="rfvJobPosition" ErrorMessage="*" ControlToValidate="txtJobPositionName" />
        <asp:Panel ID="pnlJobPosition" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlJobPosition_Title" runat="server" ></asp:Panel>
        <asp:Label ID="lblJobPosition_Title" runat="server" />
        <asp:UpdatePanel ID="udp" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <uc:JobPositionsSearchControl ID="jobPositionSearch" runat="server" />
        <asp:ImageButton ID="btnCancelJobPosition" runat="server" OnClick="btnCancelJobPosition_Click" />
        <ajaxToolkit:ModalPopupExtender ID="modJobPosition" runat="server" TargetControlID="modJobPositionTarget" PopupControlID="pnlJobPosition" />
        <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:Image ID="imgEndDate" runat="server" />
        <asp:RequiredFieldValidator ID="rfvEndDate" runat="server" ValidationGroup="rfvEndDate" ErrorMessage="*" ControlToValidate="txtEndDate" />
        <ajaxToolkit:CalendarExtender ID="calEndDate" runat="server" TargetControlID="txtEndDate" />
        <asp:Label ID="lblAssignTo" runat="server" />
        <asp:Label ID="lblReceiverPerson" runat="server" />
        <asp:Panel ID="pnlReceivers" runat="server" ></asp:Panel>
        <asp:RadioButtonList ID="radSelectedOptions" runat="server" OnSelectedIndexChanged="radSelectedOptions_SelectedIndexChanged" AutoPostBack="true"><asp:ListItem Text="Autorizadores" Value="1" /><asp:ListItem Text="Recursos Humanos" Value="2" /></asp:RadioButtonList>
        <asp:RequiredFieldValidator ID="rfvSelectedOptions" runat="server" ValidationGroup="rfvSelectedOptions" ErrorMessage="*" ControlToValidate="radSelectedOptions" />
        <asp:DropDownList ID="ddlPersonTypes" runat="server" />
        <asp:RequiredFieldValidator ID="rfvPersonTypes" runat="server" ValidationGroup="rfvPersonTypes" ErrorMessage="*" ControlToValidate="ddlPersonTypes" />
        <asp:TextBox ID="txtResourcesNumber" runat="server" />
        <asp:RequiredFieldValidator ID="rfvResources" runat="server" ValidationGroup="rfvResources" ErrorMessage="*" ControlToValidate="txtResourcesNumber" />
        <asp:Panel ID="pnlAdditionalInformation" runat="server" ></asp:Panel>
        <asp:DropDownList ID="ddlRecruitmentTypes" runat="server" />
        <asp:TextBox ID="txtSalary" runat="server" />
        <asp:TextBox ID="txtSecondSalary" runat="server" />
        <asp:TextBox ID="txtRequirements" runat="server" />
        <asp:TextBox ID="txtBenefits" runat="server" />
        <asp:TextBox ID="txtJustification" runat="server" />
        <asp:Label ID="lblComments" runat="server" />
        <asp:TextBox ID="txtComments" runat="server" />
        <asp:Button ID="hplHideComments" runat="server" />
        <asp:DataList ID="dtlComments" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:DataList>
        <asp:Panel ID="pnlVacancyWizard" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlStep_1" runat="server" ></asp:Panel>
        <asp:ValidationSummary ID="sumRecruiters" runat="server" />
        <asp:DropDownList ID="ddlRecruiters" runat="server" />
        <asp:CheckBox ID="chkGetAllRecruiters" runat="server" OnCheckedChanged="chkGetAllRecruiters_CheckedChanged" AutoPostBack="true" />
        <asp:RequiredFieldValidator ID="rfvRecruiters" runat="server" ValidationGroup="rfvRecruiters" ErrorMessage="*" ControlToValidate="ddlRecruiters" />
        <asp:TextBox ID="txtStep1_BeginDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtStep1_BeginDate_CalendarExtender" runat="server" TargetControlID="txtStep1_BeginDate" />
        <asp:Image ID="imgStep1_BeginDate" runat="server" />
        <asp:Label ID="lblRecruiterDuration" runat="server" />
        <asp:HiddenField ID="hdfRecruiterDuration" runat="server" />
        <asp:DropDownList ID="ddlRecruiterWorkplaces" runat="server" />
        <asp:HiddenField ID="hdfStep1_CurrentWorkplacesCounter" runat="server" />
        <asp:Button ID="btnAddResponsible" runat="server" OnClick="btnAddResponsible_Click" />
        <asp:CustomValidator ID="cumRecruiter" runat="server" ValidationGroup="cumRecruiter" ErrorMessage="*" />
        <asp:TextBox ID="txtStep1_EndDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtStep1_EndDate_CalendarExtender" runat="server" TargetControlID="txtStep1_EndDate" />
        <asp:Image ID="imgStep1_EndDate" runat="server" />
        <asp:GridView ID="dtgRecruiters" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="btnNext_1" runat="server" OnClick="btnNext_1_Click" />
        <asp:Panel ID="pnlStep_2" runat="server" ></asp:Panel>
        <asp:Label ID="lblStep2_Title" runat="server" />
        <asp:DropDownList ID="ddlInterviewers" runat="server" />
        <asp:RequiredFieldValidator ID="rfvInterviewers" runat="server" ValidationGroup="rfvInterviewers" ErrorMessage="*" ControlToValidate="ddlInterviewers" />
        <asp:CheckBox ID="chkAllInterviewers" runat="server" OnCheckedChanged="chkAllInterviewers_CheckedChanged" AutoPostBack="true" />
        <asp:Button ID="btnAddInterviewer" runat="server" OnClick="btnAddInterviewer_Click" />
        <asp:GridView ID="dtgInterviewers" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="btnBack_1" runat="server" OnClick="btnBack_1_Click" />
        <asp:Button ID="btnActivateProcess" runat="server" OnClick="btnActivateProcess_Click" />
        <asp:Button ID="btnSaveRequisition" runat="server" OnClick="btnSaveRequisition_Click" />
        <asp:Button ID="btnAuthorizeRequisition" runat="server" OnClick="btnAuthorizeRequisition_Click" />
        <asp:Button ID="btnCancelRequisition" runat="server" OnClick="btnCancelRequisition_Click" />
        <asp:Button ID="btnResetRequisition" runat="server" OnClick="btnResetRequisition_Click" />
        <div id="divEvents" runat="server"></div>
        <asp:ImageButton ID="btnClose" runat="server" />
        <uc:Events ID="EventsControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeEvents" runat="server" TargetControlID="mpeEventsTarget" PopupControlID="divEvents" />
        <asp:UpdatePanel ID="upShowAddPersonalControl" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnShowAddPersonControl" runat="server" OnClick="btnShowAddPersonControl_Click" />
        <div id="divDocumentos" runat="server"></div>
        <asp:ImageButton ID="imgDoctosClose" runat="server" />
        <uc:Search_Documents_Control ID="SearchDocCtrl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeDocumentos" runat="server" TargetControlID="mpeDocumentosTarget" PopupControlID="divDocumentos" />
        <asp:HiddenField ID="hdnModal2" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalChangePass" runat="server" TargetControlID="modalChangePassTarget" PopupControlID="pnlChangePass" />
        <asp:Panel ID="pnlChangePass" runat="server" ></asp:Panel>
        <asp:Label ID="lblValidateLogin" runat="server" />
        <asp:TextBox ID="txtNewPass" runat="server" />
        <asp:TextBox ID="txtConfirmNewPass" runat="server" />
        <asp:Button ID="btnSaveNewPass" runat="server" OnClick="btnSaveNewPass_Click" />
        <asp:Button ID="mpeAddPersonTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modNotificationsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modRequisitionFlowTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modJobPositionTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeEventsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeDocumentosTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modalChangePassTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:LinkButton ID="lnkAddCandidate" runat="server" Text="Agregar candidato" OnClick="lnkAddCandidate_Click" CausesValidation="false" />
        <asp:LinkButton ID="lnkRecordarseleccionados" runat="server" Text="Recordar evaluación a los seleccionados" CommandName="RECORDARSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkDescartarseleccionados" runat="server" Text="Descartar seleccionados" CommandName="DESCARTARSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkDescartarprocseleccionados" runat="server" Text="Descartar seleccionados en proceso" CommandName="DESCARTARPROCSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkEnbolsaseleccionados" runat="server" Text="Enviar a bolsa los seleccionados" CommandName="ENBOLSASELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkEnbolsaprocseleccionados" runat="server" Text="Enviar a bolsa los seleccionados en proceso" CommandName="ENBOLSAPROCSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkReactivarseleccionados" runat="server" Text="Reactivar seleccionados" CommandName="REACTIVARSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkConcluirseleccionados" runat="server" Text="Concluir vacantes seleccionadas" CommandName="CONCLUIRSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkCancelarseleccionados" runat="server" Text="Cancelar vacantes seleccionadas" CommandName="CANCELARSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
        <asp:LinkButton ID="lnkDesactivarseleccionados" runat="server" Text="Desactivar documentos seleccionados" CommandName="DESACTIVARSELECCIONADOS" OnCommand="OnCommandAvisos" CausesValidation="false" />
</asp:Content>

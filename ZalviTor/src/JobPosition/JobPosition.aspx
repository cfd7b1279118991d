<%@ Page Language="C#" MasterPageFile="~/JobPosition/General/JobPosition_JobPosition_Master.Master" Inherits="DORBETRA.Olympus.Application.JobPosition.JobPosition_JobPosition" Title="JobPosition_JobPosition" %>
<%@ Register TagPrefix="uc" TagName="JobPositionsSearchControl" Src="~/Resources/UIControls/JobPositionsSearchControl.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:Panel ID="PsycometricErrorDisplay" runat="server" ></asp:Panel>
        <asp:Literal ID="ltrPsiErrors" runat="server" />
        <asp:Panel ID="CompetenceErrorDisplay" runat="server" ></asp:Panel>
        <asp:Label ID="lblCompetenceErrors" runat="server" />
        <asp:Panel ID="warningDisplay" runat="server" ></asp:Panel>
        <asp:Label ID="lblPsycometricWarnings" runat="server" />
        <asp:Panel ID="CompetenceWarningDisplay" runat="server" ></asp:Panel>
        <asp:Label ID="lblCompetenceWarnings" runat="server" />
        <asp:Button ID="btnHideFilter" runat="server" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="modalMessageTarget" />
        <asp:Panel ID="pnlJobPositionData" runat="server" ></asp:Panel>
        <asp:HiddenField ID="hdnShowPsiPanel" runat="server" />
        <table><tr id="rowJPinfo" runat="server"><td></td></tr></table>
        <asp:Label ID="lblPersonUpd" runat="server" />
        <asp:Label ID="lblCompanyOwner" runat="server" />
        <asp:Label ID="lblJobPositionCodeText" runat="server" />
        <asp:TextBox ID="txtJobPositionCode" runat="server" />
        <asp:RequiredFieldValidator ID="rfvJobPositionCode" runat="server" ValidationGroup="rfvJobPositionCode" ErrorMessage="*" ControlToValidate="txtJobPositionCode" />
        <asp:HiddenField ID="hdfJobPositionCode" runat="server" />
        <asp:TextBox ID="txtJobPositionDescription" runat="server" />
        <asp:TextBox ID="txtJobPositionName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvJobPositionName" runat="server" ValidationGroup="rfvJobPositionName" ErrorMessage="*" ControlToValidate="txtJobPositionName" />
        <asp:UpdatePanel ID="udpOrganizationalLevel" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlOrganizationalLevel" runat="server" OnSelectedIndexChanged="ddlOrganizationalLevel_SelectedIndexChanged" AutoPostBack="true" />
        <asp:RequiredFieldValidator ID="rfvOrganizationalLevel" runat="server" ValidationGroup="rfvOrganizationalLevel" ErrorMessage="*" ControlToValidate="ddlOrganizationalLevel" />
        <asp:HiddenField ID="hf_SelectedOrgLevel" runat="server" />
        <asp:Label ID="lblOrganizationalLevelHelp" runat="server" />
        <asp:Panel ID="pnlOrganizationalLevelHelp" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="udpOrganizationalLevelHelp" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="dtgOrganizationalLevels" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <ajaxToolkit:PopupControlExtender ID="ppcOrganizationalsLevelsHelp" runat="server" TargetControlID="ppcOrganizationalsLevelsHelpTarget" PopupControlID="pnlOrganizationalLevelHelp" />
        <ajaxToolkit:AnimationExtender ID="aniOrganizationalsLevelsHelp" runat="server" TargetControlID="aniOrganizationalsLevelsHelpTarget" />
        <asp:CheckBox ID="chkAllLevels" runat="server" OnCheckedChanged="chkAllLevels_OnCheckedChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlSegment" runat="server" />
        <asp:HiddenField ID="hdfJP_AdministrativesElements" runat="server" />
        <asp:HiddenField ID="hdfJP_AdministrativeElementID" runat="server" />
        <asp:HiddenField ID="hdfJobPositionID" runat="server" />
        <asp:HiddenField ID="hdfJobPositionTmpId" runat="server" />
        <asp:HiddenField ID="hdfJobPositionStatusID" runat="server" />
        <asp:HiddenField ID="hdfJobPositionGeneric" runat="server" />
        <asp:HiddenField ID="hdfProfileID" runat="server" />
        <asp:HiddenField ID="hdfFirstTime" runat="server" />
        <asp:HiddenField ID="hf_ClasicoSeleccionado" runat="server" />
        <asp:ImageButton ID="btnCancelJobPosition" runat="server" OnClick="btnCancelJobPosition_Click" />
        <asp:ImageButton ID="btnSaveJobPosition" runat="server" OnClick="btnSaveJobPosition_Click" />
        <asp:CustomValidator ID="cv_cProfile" runat="server" OnServerValidate="ValidateProfile" ValidationGroup="cv_cProfile" ErrorMessage="*" />
        <asp:Panel ID="pnlHeadJobPosition" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlHeadJobPosition_Title" runat="server" ></asp:Panel>
        <asp:Label ID="lblHeadJobPosition_Title" runat="server" />
        <uc:JobPositionsSearchControl ID="jobPositionSearch" runat="server" />
        <asp:ImageButton ID="btnCancelHeadJobPosition" runat="server" OnClick="btnCancelHeadJobPosition_Click" />
        <asp:HiddenField ID="hdnForConsultancy" runat="server" />
        <asp:UpdatePanel ID="upProfile" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="PsycometricProfile" runat="server" ></asp:Panel>
        <div id="divPsycometricOptions" runat="server"></div>
        <asp:UpdatePanel ID="up_opciones" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <ajaxToolkit:ModalPopupExtender ID="modHeadJobPosition" runat="server" TargetControlID="modHeadJobPositionTarget" PopupControlID="pnlHeadJobPosition" />
        <asp:ImageButton ID="btn_copy_ComparativoPsi1" runat="server" />
        <asp:ImageButton ID="btn_remove_ComparativoPsi1" runat="server" />
        <asp:Label ID="lbl_comparativoPsi1" runat="server" />
        <asp:ImageButton ID="btn_add_ComparativoPsi1" runat="server" />
        <asp:ImageButton ID="btn_copy_ComparativoPsi2" runat="server" />
        <asp:ImageButton ID="btn_remove_ComparativoPsi2" runat="server" />
        <asp:Label ID="lbl_comparativoPsi2" runat="server" />
        <asp:ImageButton ID="btn_add_ComparativoPsi2" runat="server" />
        <asp:ImageButton ID="btn_copy_ComparativoPsi3" runat="server" />
        <asp:ImageButton ID="btn_remove_ComparativoPsi3" runat="server" />
        <asp:Label ID="lbl_comparativoPsi3" runat="server" />
        <asp:ImageButton ID="btn_add_ComparativoPsi3" runat="server" />
        <asp:UpdatePanel ID="upPsycometricProfile" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <table id="tablePsycometricProfile" runat="server"><tr><td></td></tr></table>
        <asp:UpdatePanel ID="up_cb" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddl_Cleaver_Job_Analisis" runat="server" />
        <asp:CheckBox ID="cb_Basado" runat="server" />
        <asp:HiddenField ID="hf_Pruebas" runat="server" />
        <asp:HiddenField ID="hf_Descriptores" runat="server" />
        <asp:HiddenField ID="hf_Descriptores_Cleaver" runat="server" />
        <asp:HiddenField ID="hf_Chart" runat="server" />
        <asp:HiddenField ID="hf_Graficas" runat="server" />
        <asp:HiddenField ID="hf_PercentilesCleaver" runat="server" />
        <asp:HiddenField ID="hf_cadena_cuestionario" runat="server" />
        <asp:HiddenField ID="hf_PerfilBuscado" runat="server" />
        <asp:HiddenField ID="hf_Comparativo" runat="server" />
        <asp:HiddenField ID="hf_CompareValues1" runat="server" />
        <asp:HiddenField ID="hf_CompareValues2" runat="server" />
        <asp:HiddenField ID="hf_CompareValues3" runat="server" />
        <asp:HiddenField ID="hf_Errors" runat="server" />
        <asp:HiddenField ID="hf_Warnings" runat="server" />
        <asp:HiddenField ID="hf_addPsycometric" runat="server" />
        <asp:HiddenField ID="hf_PsycometricProfile" runat="server" />
        <asp:HiddenField ID="hf_CleaverQuestionnaire" runat="server" />
        <asp:HiddenField ID="hf_serie" runat="server" />
        <asp:HiddenField ID="hf_ClasicProfileID" runat="server" />
        <asp:HiddenField ID="hf_ClasicProfileDetail" runat="server" />
        <asp:HiddenField ID="hf_AllCharts" runat="server" />
        <asp:HiddenField ID="hf_LifoQuestionnaire" runat="server" />
        <asp:Panel ID="pnlOpciones_Cleaver" runat="server" ></asp:Panel>
        <asp:Panel ID="Opciones_Cleaver_Header" runat="server" ></asp:Panel>
        <asp:Label ID="Label1" runat="server" />
        <img id="btn_perfiles_clasicos" runat="server" alt="" />
        <ajaxToolkit:ModalPopupExtender ID="mpePerfilesClasicos" runat="server" TargetControlID="mpePerfilesClasicosTarget" PopupControlID="pnlPerfiles_Clasicos" />
        <img id="btn_cuestionario_cleaver" runat="server" alt="" />
        <ajaxToolkit:ModalPopupExtender ID="mpeCuestionarioCleaver" runat="server" TargetControlID="mpeCuestionarioCleaverTarget" PopupControlID="pnlCuestionario_Cleaver" />
        <asp:Panel ID="pnlPerfiles_Clasicos" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlPerfiles_Clasicos_Header" runat="server" ></asp:Panel>
        <asp:Label ID="Label3" runat="server" />
        <asp:Repeater ID="rep_perfiles_clasicos" runat="server" OnItemDataBound="rep_perfiles_clasicos_ItemDataBound" >
            <ItemTemplate>
                <asp:TextBox ID="txtInactiveWorkplaces" runat="server" />
                <asp:LinkButton ID="btnSelectClasicProfile" runat="server" OnClick="btnSelectClasicProfile_Click" />
            </ItemTemplate>
        </asp:Repeater>
        <asp:Panel ID="pnlCuestionario_Cleaver" runat="server" ></asp:Panel>
        <asp:Label ID="lblInstrucciones" runat="server" />
        <asp:Repeater ID="rep_Cuestionario" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:Repeater ID="repLifoQuestionnaire" runat="server" >
            <ItemTemplate>
                <asp:Repeater ID="repLifoRespuestas" runat="server" />
            </ItemTemplate>
        </asp:Repeater>
        <asp:Panel ID="CompetenceProfile" runat="server" ></asp:Panel>
        <div id="divCompetenceOptions" runat="server"></div>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btn_copy_ComparativoComp1" runat="server" />
        <asp:ImageButton ID="btn_remove_ComparativoComp1" runat="server" />
        <asp:Label ID="lbl_comparativoComp1" runat="server" />
        <asp:ImageButton ID="btn_add_ComparativoComp1" runat="server" />
        <asp:ImageButton ID="btn_copy_ComparativoComp2" runat="server" />
        <asp:ImageButton ID="btn_remove_ComparativoComp2" runat="server" />
        <asp:Label ID="lbl_comparativoComp2" runat="server" />
        <asp:ImageButton ID="btn_add_ComparativoComp2" runat="server" />
        <asp:ImageButton ID="btn_copy_ComparativoComp3" runat="server" />
        <asp:ImageButton ID="btn_remove_ComparativoComp3" runat="server" />
        <asp:Label ID="lbl_comparativoComp3" runat="server" />
        <asp:ImageButton ID="btn_add_ComparativoComp3" runat="server" />
        <asp:UpdatePanel ID="upCompetenceProfile" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <table id="tableCompetenceProfile" runat="server"><tr><td></td></tr></table>
        <asp:UpdatePanel ID="up_comp_op" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hf_TiposComp" runat="server" />
        <asp:HiddenField ID="hf_CompetenceErrors" runat="server" />
        <asp:HiddenField ID="hf_CompetenceWarnings" runat="server" />
        <asp:HiddenField ID="hf_addCompetence" runat="server" />
        <asp:HiddenField ID="hf_CompetenceProfile" runat="server" />
        <asp:HiddenField ID="hf_serieComp" runat="server" />
        <asp:HiddenField ID="hf_descriptoresCompetencias" runat="server" />
        <asp:HiddenField ID="hf_ComparativoComp1" runat="server" />
        <asp:HiddenField ID="hf_ComparativoComp2" runat="server" />
        <asp:HiddenField ID="hf_ComparativoComp3" runat="server" />
        <asp:HiddenField ID="hdnPerfilEditado" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="modalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="ppcOrganizationalsLevelsHelpTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:TextBox ID="aniOrganizationalsLevelsHelpTarget" runat="server" style="display:none" />
        <asp:Button ID="modHeadJobPositionTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpePerfilesClasicosTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeCuestionarioCleaverTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btn_addPsycometricProfile" runat="server" Text="btn_addPsycometricProfile" OnClick="btn_addPsycometricProfile_click" CausesValidation="false" />
        <asp:Button ID="btn_remove_PsycometricCompare" runat="server" Text="btn_remove_PsycometricCompare" OnClick="btn_remove_PsycometricCompare_Click" CausesValidation="false" />
        <asp:Button ID="btn_refreshPsycometricChart" runat="server" Text="btn_refreshPsycometricChart" OnClick="btn_refreshPsycometricChart_Click" CausesValidation="false" />
        <asp:Button ID="btn_addCompetenceProfile" runat="server" Text="btn_addCompetenceProfile" OnClick="btn_addCompetenceProfile_click" CausesValidation="false" />
        <asp:Button ID="btn_remove_CompetenceCompare" runat="server" Text="btn_remove_CompetenceCompare" OnClick="btn_remove_CompetenceCompare_Click" CausesValidation="false" />
</asp:Content>

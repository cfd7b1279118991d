<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.Consultancy.Assessments" Title="Assessments" %>
<%@ Register TagPrefix="uc" TagName="AddPersonControl" Src="~/Resources/UIControls/AddPersonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="JobPositionsSearchControl" Src="~/Resources/UIControls/JobPositionsSearchControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MovePeopleControl" Src="~/Resources/UIControls/MovePeopleControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WebProgressBar" Src="~/Resources/UIControls/WebProgressBar.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:HiddenField ID="hdnCode" runat="server" />
        <asp:LinkButton ID="lnkAddPerson" runat="server" />
        <asp:Button ID="btnHideAdd" runat="server" />
        <asp:Panel ID="pnlAddPerson" runat="server" ></asp:Panel>
        <uc:AddPersonControl ID="personalInformationControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modAddPerson" runat="server" TargetControlID="modAddPersonTarget" PopupControlID="pnlAddPerson" />
        <asp:LinkButton ID="lnkMovePeople" runat="server" />
        <asp:Button ID="btnHideButton" runat="server" />
        <asp:Panel ID="pnlMovePeople" runat="server" ></asp:Panel>
        <uc:MovePeopleControl ID="movePeopleControl" runat="server" />
        <asp:UpdatePanel ID="udpMovePeopleButtons" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnCancelMovePeople" runat="server" OnClick="btnCancelMovePeople_Click" />
        <ajaxToolkit:ModalPopupExtender ID="modMovePeople" runat="server" TargetControlID="modMovePeopleTarget" PopupControlID="pnlMovePeople" />
        <asp:UpdatePanel ID="udpHideMovePeople" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnAllPeople" runat="server" />
        <asp:Button ID="btnHideMovePeople" runat="server" OnClick="btnHideMovePeople_Click" />
        <asp:Button ID="btnHideAddPerson" runat="server" OnClick="btnHideAddPerson_Click" />
        <asp:UpdatePanel ID="sdsdsd" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="panel1" runat="server" ></asp:Panel>
        <asp:Panel ID="panFiltros" runat="server" ></asp:Panel>
        <asp:TextBox ID="txtPersonName" runat="server" />
        <asp:UpdatePanel ID="udpOrganizationalLevels" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddlLevels" runat="server" />
        <asp:CheckBox ID="cb_Todos" runat="server" OnCheckedChanged="cb_Todos_CheckedChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlEvents" runat="server" />
        <asp:DropDownList ID="ddlJobPositions" runat="server" />
        <asp:TextBox ID="txtBeginRegisterDate" runat="server" />
        <asp:Image ID="imgBeginRegisterDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calBeginRegisterDate" runat="server" TargetControlID="txtBeginRegisterDate" />
        <asp:TextBox ID="txtEndRegisterDate" runat="server" />
        <asp:Image ID="imgEndRegisterDate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="calEndRegisterDate" runat="server" TargetControlID="txtEndRegisterDate" />
        <asp:CustomValidator ID="cvlRegisterDate" runat="server" ValidationGroup="cvlRegisterDate" ErrorMessage="*" />
        <asp:TextBox ID="txtBeginYieldRange" runat="server" />
        <asp:TextBox ID="txtEndYieldRange" runat="server" />
        <asp:CustomValidator ID="cvlYieldRange" runat="server" ValidationGroup="cvlYieldRange" ErrorMessage="*" />
        <asp:TextBox ID="txtBeginAge" runat="server" />
        <asp:TextBox ID="txtEndAge" runat="server" />
        <asp:CustomValidator ID="cvlAge" runat="server" ValidationGroup="cvlAge" ErrorMessage="*" />
        <asp:Button ID="btnHideFilter" runat="server" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="modalMessageTarget" />
        <asp:Button ID="btnSearchPeople" runat="server" OnClick="btnSearchPeople_Click" />
        <asp:Panel ID="pnlListTitle" runat="server" ></asp:Panel>
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblFoundRegisters" runat="server" />
        <asp:Panel ID="pnlOptionsListPanel" runat="server" ></asp:Panel>
        <asp:Button ID="btnMovePeople" runat="server" OnClick="btnMovePeople_Click" />
        <asp:LinkButton ID="lnkSelectAll" runat="server" OnClick="lnkSelectAll_Click" />
        <asp:DropDownList ID="ddlReportType" runat="server" OnSelectedIndexChanged="ddlReportType_SelectedIndexChanged" AutoPostBack="true" />
        <asp:HiddenField ID="hdnIsComparative" runat="server" />
        <asp:LinkButton ID="lnkJobPositions" runat="server" OnClick="lnkJobPositions_Click" />
        <asp:UpdatePanel ID="udpReports" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="imgReports" runat="server" OnClick="imgReports_Click" />
        <asp:Button ID="btnReportList" runat="server" OnClick="btnReportList_Click" />
        <asp:UpdatePanel ID="udpPeople" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="panPeople" runat="server" ></asp:Panel>
        <asp:HiddenField ID="hdnFiltersSearched" runat="server" />
        <asp:HiddenField ID="hdnCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnFoundRegisters" runat="server" />
        <asp:HiddenField ID="hdnSelectedRegisters" runat="server" />
        <asp:HiddenField ID="hdnArrayPersonIDs" runat="server" />
        <asp:HiddenField ID="hdnIsSelectAll" runat="server" />
        <asp:HiddenField ID="hdnCurrentID" runat="server" />
        <asp:HiddenField ID="hdnRequestEventID" runat="server" />
        <asp:GridView ID="gdvPeople" runat="server" OnRowDataBound="gdvPeople_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Image ID="imgCompetencesReport" runat="server" />
                <asp:Panel ID="pnlColorComp" runat="server" />
                <asp:CheckBox ID="chkSelected" runat="server" OnCheckedChanged="chkSelected_CheckedChanged" AutoPostBack="true" />
                <asp:ImageButton ID="imgCompEVA" runat="server" />
                <asp:Label ID="lblCompEVA" runat="server" />
                <asp:ImageButton ID="imgCompCOMP" runat="server" />
                <asp:Label ID="lblCompCOMP" runat="server" />
                <asp:ImageButton ID="imgCompCur" runat="server" />
                <asp:Label ID="lblCompCur" runat="server" />
                <uc:WebProgressBar ID="webPsichometryProgressBar" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:Button ID="hiddenTargetControlForModalPopup1" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="ampprogrammaticModalPopup1" runat="server" TargetControlID="ampprogrammaticModalPopup1Target" />
        <asp:Panel ID="pnlJobPosition" runat="server" ></asp:Panel>
        <asp:Panel ID="pnlHeadJobPosition_Title" runat="server" ></asp:Panel>
        <asp:Label ID="lblHeadJobPosition_Title" runat="server" />
        <uc:JobPositionsSearchControl ID="jobPositionSearch" runat="server" />
        <asp:HiddenField ID="hdnJobPositionsCompare" runat="server" />
        <asp:ImageButton ID="btnCancelJobPosition" runat="server" OnClick="btnCancelJobPosition_Click" />
        <asp:Button ID="btnOpenGridComparJP" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modJobPosition" runat="server" TargetControlID="modJobPositionTarget" PopupControlID="pnlJobPosition" />
        <asp:Button ID="modAddPersonTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modMovePeopleTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="ampprogrammaticModalPopup1Target" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modJobPositionTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

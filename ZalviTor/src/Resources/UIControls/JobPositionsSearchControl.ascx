<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.JobPositionsSearchControl" %>
<script type="text/javascript">
    function ClearControls() { }
    function DisplaySearchPanel() { var p = document.getElementById('<%= pnlSearchPanelBar.ClientID %>'); p.style.display = p.style.display == 'none' ? 'block' : 'none'; }
    function CreateBreadCrumb() { }
</script>
<asp:HiddenField ID="hdIsCloud" runat="server" />
<asp:HiddenField ID="hdnForConsultancy" runat="server" />
<asp:HiddenField ID="hdnShowPsiPanel" runat="server" />
<asp:HiddenField ID="hdnUseLoadElements" runat="server" />
<asp:HiddenField ID="hdnSelectedParameters" runat="server" />
<asp:HiddenField ID="hdfSelectedJobPositionID" runat="server" />
<asp:HiddenField ID="hdfSelectedJobPositionName" runat="server" />
<asp:Label ID="lblSearchPanelText" runat="server" Text="Búsqueda de puestos" />
<asp:Image ID="imgClosePanel" runat="server" ImageUrl="~/Resources/Images/close.png" AlternateText="Cerrar" />
<asp:Panel ID="pnlSearchPanelBar" runat="server">
    <asp:Label ID="lblAdministrativesElementsText" runat="server" Text="Unidad administrativa" />
    <asp:HiddenField ID="hdfAdministrativesElements" runat="server" />
    <asp:HiddenField ID="hdfAdministrativeElementID" runat="server" />
    <asp:Label ID="lblJobPositionNameText" runat="server" Text="Puesto" AssociatedControlID="txtJobPositionName" />
    <asp:TextBox ID="txtJobPositionName" runat="server" />
    <asp:Label ID="lblCodeText" runat="server" Text="Código" AssociatedControlID="txtCode" />
    <asp:TextBox ID="txtCode" runat="server" />
    <asp:Label ID="lblSegment" runat="server" Text="Segmento" AssociatedControlID="ddlSegment" />
    <asp:DropDownList ID="ddlSegment" runat="server" />
    <asp:Label ID="lblTypeText" runat="server" Text="Tipo" AssociatedControlID="ddlJobPositionType" />
    <asp:DropDownList ID="ddlJobPositionType" runat="server">
        <asp:ListItem Text="-- Todos --" Value="0" />
        <asp:ListItem Text="Clásico" Value="true" />
        <asp:ListItem Text="Personalizado" Value="false" />
    </asp:DropDownList>
    <asp:Label ID="lblOrganizationalLevelText" runat="server" Text="Nivel organizacional" AssociatedControlID="ddlOrganizationalLevel" />
    <asp:UpdatePanel ID="udpOrganizationalLevel" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:DropDownList ID="ddlOrganizationalLevel" runat="server" />
            <asp:CheckBox ID="chkAllLevels" runat="server" Text="Todos los niveles" AutoPostBack="true" OnCheckedChanged="chkAllLevels_OnCheckedChanged" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Label ID="lblOrganizationalLevelHelp" runat="server" Text="?" />
    <ajaxToolkit:PopupControlExtender ID="ppcOrganizationalsLevelsHelp" runat="server" TargetControlID="lblOrganizationalLevelHelp" PopupControlID="pnlOrganizationalLevelHelp_" />
    <asp:Panel ID="pnlOrganizationalLevelHelp_" runat="server">
        <asp:UpdatePanel ID="udpOrganizationalLevelHelp" runat="server" UpdateMode="Conditional">
            <ContentTemplate>
                <asp:GridView ID="dtgOrganizationalLevels" runat="server" AutoGenerateColumns="true" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
    <asp:ImageButton ID="btnSearch" runat="server" ImageUrl="~/Resources/Images/search.png" AlternateText="Buscar" OnClick="btnSearch_Click" />
    <asp:Image ID="btnClearControls" runat="server" ImageUrl="~/Resources/Images/clear.png" AlternateText="Limpiar" />
</asp:Panel>
<asp:ImageButton ID="btnNewJobPosition" runat="server" ImageUrl="~/Resources/Images/add.png" AlternateText="Nuevo puesto" OnClick="btnNewJobPosition_Click" />
<asp:LinkButton ID="lnkJobMassive" runat="server" Text="Carga masiva" CausesValidation="false" />
<ajaxToolkit:ModalPopupExtender ID="mpeJobs" runat="server" TargetControlID="lnkJobMassive" PopupControlID="divJobs" CancelControlID="btnClose" />
<div id="divJobs" runat="server">
    <ajaxToolkit:AsyncFileUpload ID="fuAddFileJob" runat="server" OnUploadedComplete="fuAddFileJob_UploadedComplete" />
    <asp:Button ID="btnProcessFile" runat="server" Text="Procesar" CausesValidation="false" OnClick="btnProcessFile_Click" />
    <asp:ImageButton ID="btnClose" runat="server" ImageUrl="~/Resources/Images/close.png" AlternateText="Cerrar" />
</div>
<asp:UpdatePanel ID="udpJobPositions" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <asp:Label ID="lblTotalRegisters" runat="server" />
        <asp:HiddenField ID="hdnTotalRegisters" runat="server" />
        <asp:HiddenField ID="hdnRegistersSelected" runat="server" />
        <asp:HiddenField ID="hdnCurrentPageJP" runat="server" />
        <asp:HiddenField ID="hdnFiltersJP" runat="server" />
        <asp:Panel ID="panJobPositions" runat="server">
            <asp:GridView ID="dtgJobPositions" runat="server" AutoGenerateColumns="false" OnRowDataBound="dtgJobPositions_RowDataBound" OnSelectedIndexChanged="dtgJobPositions_SelectedIndexChanged">
                <Columns>
                    <asp:BoundField DataField="codigo" HeaderText="Código" />
                    <asp:TemplateField HeaderText="Puesto">
                        <ItemTemplate>
                            <asp:TextBox ID="hdfJobPositionID" runat="server" Text='<%# Eval("id_puesto") %>' style="display:none" />
                            <asp:HiddenField ID="hdnParameters" runat="server" />
                            <asp:HyperLink ID="colJobPositionName" runat="server" Text='<%# Eval("nombre") %>' NavigateUrl='<%# "~/JobPosition/JobPosition.aspx?JOBPOSITION_ID=" + Eval("id_puesto") %>' />
                            <asp:Label ID="lblJobPositionName" runat="server" Text='<%# Eval("nombre") %>' style="display:none" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
                </Columns>
            </asp:GridView>
        </asp:Panel>
        <asp:Panel ID="pnlPagerJP" runat="server">
            <asp:LinkButton ID="lnkBackPageJP" runat="server" Text="&lt;" CommandName="BACK_PAGE_JP" OnCommand="OnCommand" />
            <asp:DropDownList ID="ddlSelectedPageJP" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSelectedPageJP_SelectedIndexChanged" />
            <asp:LinkButton ID="lnkNextPageJP" runat="server" Text="&gt;" CommandName="NEXT_PAGE_JP" OnCommand="OnCommand" />
        </asp:Panel>
    </ContentTemplate>
</asp:UpdatePanel>

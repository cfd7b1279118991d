<%@ Page Language="C#" MasterPageFile="~/ProcessTracking/DefaultMaster.Master" Inherits="DORBETRA.Olympus.Application.ProcessTracking.MyVacancies" Title="Mis vacantes" %>
<%@ Register TagPrefix="uc" TagName="WebProgressBar" Src="~/Resources/UIControls/WebProgressBar.ascx" %>
<asp:Content ID="cntTitle" ContentPlaceHolderID="cphPerfilesPageTitle" runat="server">
    <asp:Label ID="lblPageTitle" runat="server" Text="Mis vacantes" />
</asp:Content>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
    <sec:SecurityWebControl ID="securityWebControl" runat="server" />
    <asp:Label ID="lblAdministrativeUnitText" runat="server" Text="Unidad administrativa" />
    <asp:HiddenField ID="hdfAdministrativesElements" runat="server" />
    <asp:HiddenField ID="hdfAdministrativeElementID" runat="server" />
    <asp:Label ID="lblAliasText" runat="server" Text="Alias" AssociatedControlID="txtAlias" />
    <asp:TextBox ID="txtAlias" runat="server" />
    <asp:Label ID="lblJobPositionNameText" runat="server" Text="Puesto" AssociatedControlID="txtJobPositionName" />
    <asp:TextBox ID="txtJobPositionName" runat="server" />
    <asp:Label ID="lblStatusText" runat="server" Text="Estatus" AssociatedControlID="ddlStatus" />
    <asp:DropDownList ID="ddlStatus" runat="server" />
    <asp:Label ID="lblOrganizationalLevel" runat="server" Text="Nivel organizacional" />
    <asp:UpdatePanel ID="udpOrganizationalLevel" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:DropDownList ID="ddlOrganizationalLevel" runat="server" />
            <asp:CheckBox ID="chkAllOrganizationalLevels" runat="server" Text="Todos" AutoPostBack="true" OnCheckedChanged="chkAllOrganizationalLevels_CheckedChanged" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Label ID="lblActivationsDate" runat="server" Text="Fecha de activación" />
    <asp:Label ID="lblBeginDate" runat="server" Text="Desde" AssociatedControlID="txtBeginDate" />
    <asp:TextBox ID="txtBeginDate" runat="server" />
    <asp:Image ID="imgBeginDate" runat="server" ImageUrl="~/Resources/Images/calendar.png" AlternateText="Calendario" />
    <ajaxToolkit:CalendarExtender ID="calBeginDate" runat="server" TargetControlID="txtBeginDate" Format="dd/MM/yyyy" />
    <asp:Label ID="lblEndDateText" runat="server" Text="Hasta" AssociatedControlID="txtEndDate" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <asp:Image ID="imgEndDate" runat="server" ImageUrl="~/Resources/Images/calendar.png" AlternateText="Calendario" />
    <ajaxToolkit:CalendarExtender ID="calEndDate" runat="server" TargetControlID="txtEndDate" Format="dd/MM/yyyy" />
    <asp:Label ID="lblCandidateName" runat="server" Text="Candidato" AssociatedControlID="txtCandidateName" />
    <asp:TextBox ID="txtCandidateName" runat="server" />
    <asp:CheckBox ID="chkFastTracking" runat="server" Text="Fast tracking" />
    <asp:ImageButton ID="btnSearch" runat="server" ImageUrl="~/Resources/Images/search.png" AlternateText="Buscar" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpRegisters" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:Label ID="lblTotalRows" runat="server" />
            <asp:LinkButton ID="lnkImpresion" runat="server" Text="Imprimir" OnClick="lnkImpresion_click" />
            <asp:Label ID="lblVacancysList" runat="server" Text="Vacantes" />
            <asp:HiddenField ID="hdnCurrentPage" runat="server" />
            <asp:HiddenField ID="hdnFoundRegisters" runat="server" />
            <asp:HiddenField ID="hdnFiltersSearch" runat="server" />
            <asp:Repeater ID="rptVacancies" runat="server" OnItemDataBound="rptVacancies_OnItemDataBound">
                <HeaderTemplate><table><tr><th>Alias</th><th>Puesto</th><th>Responsable general</th><th>VS</th><th>VC</th><th>Inicio</th><th>Meta</th><th>EP</th><th>SC</th><th>BO</th><th>Estatus</th><th>Tiempo transcurrido</th></tr></HeaderTemplate>
                <ItemTemplate>
                    <tr>
                        <td><%# Eval("descripcion_vacante") %></td>
                        <td><asp:HyperLink ID="hplJobPositionName" runat="server" Text='<%# Eval("nombre_puesto") %>' /></td>
                        <td><%# Eval("nombre_responsable_general") %></td>
                        <td><%# Eval("total_plazas") %></td>
                        <td><%# Eval("plazas_cubiertas") %></td>
                        <td><%# Eval("fecha_activacion", "{0:dd/MM/yyyy}") %></td>
                        <td><%# Eval("fecha_meta", "{0:dd/MM/yyyy}") %></td>
                        <td><%# Eval("candidatos_en_diagnostico") %></td>
                        <td><%# Eval("candidatos_descartados") %></td>
                        <td><%# Eval("candidatos_en_bolsa") %></td>
                        <td><%# Eval("estatus") %></td>
                        <td><uc:WebProgressBar ID="webProgressBar" runat="server" /></td>
                    </tr>
                    <asp:Repeater ID="rptRecruiters" runat="server" OnItemDataBound="rptRecruiter_OnItemDataBound">
                        <ItemTemplate>
                            <tr>
                                <td></td>
                                <td colspan="2"><%# Eval("nombre_reclutador") %></td>
                                <td><%# Eval("total_plazas") %></td>
                                <td><%# Eval("plazas_cubiertas") %></td>
                                <td><%# Eval("fecha_inicio") %></td>
                                <td><%# Eval("fecha_meta") %></td>
                                <td colspan="4"></td>
                                <td><uc:WebProgressBar ID="webRecruiterProgressBar" runat="server" /></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
                <FooterTemplate></table></FooterTemplate>
            </asp:Repeater>
            <asp:Panel ID="pnlPager" runat="server">
                <asp:LinkButton ID="lnkBackPage" runat="server" Text="&lt;" CommandName="BACK_PAGE" OnCommand="OnCommand" />
                <asp:DropDownList ID="ddlSelectedPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" />
                <asp:LinkButton ID="lnkNextPage" runat="server" Text="&gt;" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:HiddenField ID="hdnCoveragetime" runat="server" />
    <asp:HiddenField ID="hdnHiringNumber" runat="server" />
    <asp:HiddenField ID="hdnPercentDiscarded" runat="server" />
    <asp:UpdatePanel ID="udpIndicators" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:Repeater ID="rptIndicators" runat="server">
                <ItemTemplate>
                    Tiempo de cobertura: <%# Eval("promedio_total_dias") %>; contratados: <%# Eval("candidatos_contratados") %>; descartados: <%# Eval("porcentaje_descartado") %>%
                </ItemTemplate>
            </asp:Repeater>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>

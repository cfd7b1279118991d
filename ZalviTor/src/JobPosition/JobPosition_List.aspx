<%@ Page Language="C#" MasterPageFile="~/JobPosition/General/JobPosition_JobPosition_Master.Master" Inherits="DORBETRA.Olympus.Application.JobPosition.JobPosition_JobPosition_List" Title="Puestos" %>
<%@ Register TagPrefix="uc" TagName="JobPositionsSearchControl" Src="~/Resources/UIControls/JobPositionsSearchControl.ascx" %>
<asp:Content ID="cntTitle" ContentPlaceHolderID="cphPerfilesPageTitle" runat="server">Puestos</asp:Content>
<asp:Content ID="cntToolBar" ContentPlaceHolderID="cphPerfilesToolBar" runat="server">
    <asp:UpdatePanel ID="up_menu" runat="server">
        <ContentTemplate>
            <asp:LinkButton ID="btnFilters1" runat="server" Text="Guardar filtro" CausesValidation="false" />
            <asp:LinkButton ID="btnMyFilters1" runat="server" Text="Mis filtros" CausesValidation="false" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphPerfilesMain" runat="server">
    <script type="text/javascript">
        function ShowMessage(text) { alert(text); }
    </script>
    <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
    <uc:JobPositionsSearchControl ID="jobPositionSearch" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="modSaveFilters" runat="server" TargetControlID="btnFilters1" PopupControlID="pnlSaveFilters" />
    <asp:Panel ID="pnlSaveFilters" runat="server">
        <asp:Panel ID="pnlSaveFilters_Title" runat="server"><asp:Label ID="lblSaveFilters_Title" runat="server" Text="Guardar filtro" /></asp:Panel>
        <asp:Label ID="lblFilterNameText" runat="server" Text="Nombre" AssociatedControlID="txtFilterName" />
        <asp:TextBox ID="txtFilterName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFilterName" runat="server" ControlToValidate="txtFilterName" ErrorMessage="Escriba el nombre del filtro." ValidationGroup="SaveFilter" />
        <asp:ImageButton ID="btnSaveFilter" runat="server" ImageUrl="~/Resources/Images/save.png" AlternateText="Guardar" ValidationGroup="SaveFilter" OnClick="btnSaveFilter_Click" />
        <asp:ImageButton ID="btnCancelFilter" runat="server" ImageUrl="~/Resources/Images/cancel.png" AlternateText="Cancelar" CausesValidation="false" OnClick="btnCancelFilter_Click" />
    </asp:Panel>
    <ajaxToolkit:ModalPopupExtender ID="modMyFilters" runat="server" TargetControlID="btnMyFilters1" PopupControlID="pnlMyFiltersTitle" CancelControlID="btnCancelMyFilters" />
    <asp:Panel ID="pnlMyFiltersTitle" runat="server">
        <asp:Label ID="lblMyFilters_Title" runat="server" Text="Mis filtros" />
        <asp:GridView ID="dtgFilters" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField HeaderText="Filtro">
                    <ItemTemplate>
                        <asp:LinkButton ID="lnkExecuteFilter" runat="server" Text='<%# Eval("nombre_filtro") %>' CommandName="EXECUTE_FILTER" CommandArgument='<%# Eval("texto") %>' OnCommand="OnCommand" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="lnkDeleteFilter" runat="server" Text="Eliminar" CommandName="DELETE_FILTER" CommandArgument='<%# Eval("id_filtro") %>' OnCommand="OnCommand" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:ImageButton ID="btnCancelMyFilters" runat="server" ImageUrl="~/Resources/Images/cancel.png" AlternateText="Cerrar" CausesValidation="false" />
    </asp:Panel>
    <asp:Button ID="btnHideFilter" runat="server" style="display:none" CausesValidation="false" />
    <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="btnHideFilter" PopupControlID="pnlBlock" />
    <asp:Panel ID="pnlBlock" runat="server">
        <asp:Label ID="lblMessage" runat="server" Text="Procesando..." />
        <asp:Image ID="imgLoader" runat="server" ImageUrl="~/Resources/Images/loader.gif" AlternateText="" />
    </asp:Panel>
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Configurations.CatalogCareer" Title="CatalogCareer" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lbl_title" runat="server" />
        <asp:UpdatePanel ID="upInfo" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblName" runat="server" />
        <asp:TextBox ID="txtNombre" runat="server" />
        <asp:RequiredFieldValidator ID="rfvNombre" runat="server" ValidationGroup="rfvNombre" ErrorMessage="*" ControlToValidate="txtNombre" />
        <asp:CheckBox ID="cbPrivate" runat="server" />
        <asp:HiddenField ID="hdnCareerID" runat="server" />
        <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
        <asp:Button ID="btnGuardar" runat="server" OnClick="btnGuardar_Click" />
        <asp:Button ID="btnCancelar" runat="server" OnClick="btnCancelar_Click" />
        <asp:UpdatePanel ID="upCareers" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnlCareerList" runat="server" ></asp:Panel>
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblFoundRegisters" runat="server" />
        <asp:GridView ID="gvCareers" runat="server" OnRowDeleting="gvCareers_RowDeleting1" OnRowEditing="gvCareers_RowEditing" OnRowDataBound="gvCareers_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:ImageButton ID="imgEdit" runat="server" />
                <asp:ImageButton ID="imgDelete" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:HiddenField ID="hdfCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnFoundRegisters" runat="server" />
        <asp:HiddenField ID="hdnFiltersCareers" runat="server" />
</asp:Content>

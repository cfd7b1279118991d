<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Configurations.CatalogUniversity" Title="CatalogUniversity" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lbl_title" runat="server" />
        <asp:UpdatePanel ID="upInfo" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblSig" runat="server" />
        <asp:TextBox ID="txtSiglas" runat="server" />
        <asp:CheckBox ID="cbPrivate" runat="server" />
        <asp:Label ID="lblName" runat="server" />
        <asp:TextBox ID="txtNombre" runat="server" />
        <asp:RequiredFieldValidator ID="rfvNombre" runat="server" ValidationGroup="rfvNombre" ErrorMessage="*" ControlToValidate="txtNombre" />
        <asp:Label ID="lblLocal" runat="server" />
        <asp:UpdatePanel ID="udpLocation" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnLocationPathIDs" runat="server" />
        <asp:HiddenField ID="hdnCurrentPersonID" runat="server" />
        <asp:HiddenField ID="hdnUpdateBirthCity" runat="server" />
        <asp:HiddenField ID="hdnUpdateSchoolCity" runat="server" />
        <asp:HiddenField ID="hdnUpdateLocationCity" runat="server" />
        <asp:HiddenField ID="hdnUseForBulkEdition" runat="server" />
        <asp:Label ID="lblLocationPath" runat="server" />
        <asp:Label ID="Label1" runat="server" />
        <asp:DropDownList ID="ddlCountries" runat="server" OnSelectedIndexChanged="ddlCountries_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlStates" runat="server" OnSelectedIndexChanged="ddlStates_SelectedIndexChanged" AutoPostBack="true" />
        <asp:ImageButton ID="imgResetLists" runat="server" OnClick="imgResetLists_Click" />
        <asp:HiddenField ID="hdnUniversityID" runat="server" />
        <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
        <asp:Button ID="btnGuardar" runat="server" OnClick="btnGuardar_Click" />
        <asp:Button ID="btnCancelar" runat="server" OnClick="btnCancelar_Click" />
        <asp:UpdatePanel ID="upUniversity" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnlUniversityList" runat="server" ></asp:Panel>
        <asp:Label ID="lblTitle2" runat="server" />
        <asp:Label ID="lblFoundRegisters" runat="server" />
        <asp:GridView ID="gvUniversity" runat="server" OnRowDataBound="gvUniversity_RowDataBound" OnRowDeleting="gvUniversity_RowDeleting" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:LinkButton ID="universidad" runat="server" />
                <asp:ImageButton ID="imgDelete" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:HiddenField ID="hdfCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnFoundRegisters" runat="server" />
        <asp:HiddenField ID="hdnFiltersUniversity" runat="server" />
</asp:Content>

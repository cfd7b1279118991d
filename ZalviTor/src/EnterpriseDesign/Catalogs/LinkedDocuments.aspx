<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Catalogs.LinkedDocuments" Title="LinkedDocuments" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lbl_title" runat="server" />
        <asp:UpdatePanel ID="upInfo" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblCode" runat="server" />
        <asp:TextBox ID="txtCode" runat="server" />
        <asp:RequiredFieldValidator ID="rfvCode" runat="server" ValidationGroup="rfvCode" ErrorMessage="*" ControlToValidate="txtCode" />
        <ajaxToolkit:FilteredTextBoxExtender ID="filteredCodeName" runat="server" TargetControlID="filteredCodeNameTarget" />
        <asp:Label ID="lblName" runat="server" />
        <asp:TextBox ID="txtNombre" runat="server" />
        <asp:RequiredFieldValidator ID="rfvNombre" runat="server" ValidationGroup="rfvNombre" ErrorMessage="*" ControlToValidate="txtNombre" />
        <ajaxToolkit:FilteredTextBoxExtender ID="filteredName" runat="server" TargetControlID="filteredNameTarget" />
        <asp:CheckBox ID="cbInteractive" runat="server" />
        <asp:CheckBox ID="cbVigencia" runat="server" />
        <ajaxToolkit:AsyncFileUpload ID="afuDocument" runat="server" OnUploadedComplete="afuDocument_UploadedComplete" />
        <asp:Image ID="imgLoading" runat="server" />
        <asp:CustomValidator ID="cvTypeFile" runat="server" ValidationGroup="cvTypeFile" ErrorMessage="*" />
        <asp:HiddenField ID="hdnLinkedDocumentID" runat="server" />
        <asp:HiddenField ID="hdnLinkedDocumentCode" runat="server" />
        <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
        <asp:Button ID="btnGuardar" runat="server" OnClick="btnGuardar_Click" />
        <asp:Button ID="btnCancelar" runat="server" OnClick="btnCancelar_Click" />
        <asp:UpdatePanel ID="upLinkedDocuments" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Panel ID="pnlLinkedDocumentList" runat="server" ></asp:Panel>
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblFoundRegisters" runat="server" />
        <asp:GridView ID="gvLinkedDocuments" runat="server" OnRowEditing="gvLinkedDocuments_RowEditing" OnRowDeleting="gvLinkedDocuments_RowDeleting" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Panel ID="pnlPager" runat="server" ></asp:Panel>
        <asp:LinkButton ID="lnkBackPage" runat="server" CommandName="BACK_PAGE" OnCommand="OnCommand" />
        <asp:DropDownList ID="ddlSelectedPage" runat="server" OnSelectedIndexChanged="ddlSelectedPage_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkNextPage" runat="server" CommandName="NEXT_PAGE" OnCommand="OnCommand" />
        <asp:Button ID="btnHide" runat="server" OnClick="btnHide_Click" />
        <asp:HiddenField ID="hdfCurrentPage" runat="server" />
        <asp:HiddenField ID="hdnFoundRegisters" runat="server" />
        <asp:HiddenField ID="hdnFiltersLinkedDocuments" runat="server" />
        <asp:TextBox ID="filteredCodeNameTarget" runat="server" style="display:none" />
        <asp:TextBox ID="filteredNameTarget" runat="server" style="display:none" />
</asp:Content>

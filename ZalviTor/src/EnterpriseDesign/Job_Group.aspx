<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Catalogs_Job_Group" Title="Catalogs_Job_Group" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:UpdatePanel ID="up_Grupo_Puesto" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblRegistros_Encontrados" runat="server" />
        <asp:Panel ID="pnl_repeter" runat="server" ></asp:Panel>
        <asp:GridView ID="gv_JobGroups" runat="server" OnPageIndexChanging="gv_JobGroups_PageIndexChanging" OnRowDataBound="gv_JobGroups_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:ImageButton ID="imgEstatus" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:HiddenField ID="hf_Grupo_Puesto" runat="server" />
        <asp:ImageButton ID="btn_Nuevo" runat="server" OnClick="btn_Nuevo_Click" />
        <asp:Button ID="btn_target" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpe_AddEdit" runat="server" TargetControlID="mpe_AddEditTarget" PopupControlID="panel_Add_Edit" />
        <asp:Panel ID="panel_Add_Edit" runat="server" ></asp:Panel>
        <asp:UpdatePanel ID="up_Add_edit" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lbl_nombre" runat="server" />
        <asp:TextBox ID="tb_Nombre" runat="server" />
        <asp:CheckBox ID="cb_Activo" runat="server" />
        <asp:Label ID="Label1" runat="server" />
        <asp:CustomValidator ID="val_JobGroupName" runat="server" OnServerValidate="Val_JobGroupName_Validate" ValidationGroup="val_JobGroupName" ErrorMessage="*" />
        <asp:ImageButton ID="btnGuardar" runat="server" OnClick="btnGuardar_Click" />
        <asp:ImageButton ID="btn_Close" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="mpe_AddEditTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Configurations.CompetenceColorRange" Title="CompetenceColorRange" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lbl_title" runat="server" />
        <asp:UpdatePanel ID="pnl_upd" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btn_acept" runat="server" OnClick="btn_acept_Click" />
        <asp:ImageButton ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" />
        <asp:CustomValidator ID="RangesValidator" runat="server" ValidationGroup="RangesValidator" ErrorMessage="*" />
        <asp:DropDownList ID="ddlTextInteractiveLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTextInteractiveLanguage_Change" />
        <asp:Label ID="lbl_ranges" runat="server" />
        <asp:GridView ID="dtgRangos" runat="server" OnRowDataBound="dtgRangos_RowDataBound" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:ImageButton ID="imgStatus" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:HiddenField ID="hf_rangos" runat="server" />
        <asp:Panel ID="pnl_cont" runat="server" ></asp:Panel>
        <asp:DropDownList ID="ddl_nivel_org" runat="server" OnSelectedIndexChanged="ddl_nivel_org_SelectedIndexChanged" AutoPostBack="true" />
        <asp:CheckBox ID="cb_Todos" runat="server" OnCheckedChanged="cb_Todos_CheckedChanged" AutoPostBack="true" />
        <asp:Panel ID="pnl3" runat="server" ></asp:Panel>
        <table id="tabla_controles" runat="server"><tr><td></td></tr></table>
        <asp:TextBox ID="tb_nombre_1" runat="server" />
        <asp:TextBox ID="tb_desc_1" runat="server" />
        <asp:HiddenField ID="hf_color_1" runat="server" />
        <asp:Panel ID="div_color_1" runat="server" ></asp:Panel>
        <asp:TextBox ID="tb_desc_color_1" runat="server" />
        <asp:TextBox ID="tbl_rango_inf_1" runat="server" />
        <asp:HiddenField ID="hf_rango_inf_1" runat="server" />
        <asp:TextBox ID="text_rango_sup_1" runat="server" />
        <asp:TextBox ID="text_idConfigColorDet_1" runat="server" />
        <asp:TextBox ID="tb_nombre_2" runat="server" />
        <asp:TextBox ID="tb_desc_2" runat="server" />
        <asp:HiddenField ID="hf_color_2" runat="server" />
        <asp:Panel ID="div_color_2" runat="server" ></asp:Panel>
        <asp:TextBox ID="tb_desc_color_2" runat="server" />
        <asp:TextBox ID="tbl_rango_inf_2" runat="server" />
        <asp:HiddenField ID="hf_rango_inf_2" runat="server" />
        <asp:TextBox ID="text_rango_sup_2" runat="server" />
        <asp:TextBox ID="text_idConfigColorDet_2" runat="server" />
        <asp:TextBox ID="tb_nombre_3" runat="server" />
        <asp:TextBox ID="tb_desc_3" runat="server" />
        <asp:HiddenField ID="hf_color_3" runat="server" />
        <asp:Panel ID="div_color_3" runat="server" ></asp:Panel>
        <asp:TextBox ID="tb_desc_color_3" runat="server" />
        <asp:TextBox ID="tbl_rango_inf_3" runat="server" />
        <asp:HiddenField ID="hf_rango_inf_3" runat="server" />
        <asp:TextBox ID="text_rango_sup_3" runat="server" />
        <asp:TextBox ID="text_idConfigColorDet_3" runat="server" />
        <asp:Panel ID="pnl_r4" runat="server" ></asp:Panel>
        <table id="tabla_controles_4" runat="server"><tr><td></td></tr></table>
        <asp:TextBox ID="tb_nombre_4" runat="server" />
        <asp:TextBox ID="tb_desc_4" runat="server" />
        <asp:HiddenField ID="hf_color_4" runat="server" />
        <asp:Panel ID="div_color_4" runat="server" ></asp:Panel>
        <asp:TextBox ID="tb_desc_color_4" runat="server" />
        <asp:TextBox ID="tbl_rango_inf_4" runat="server" />
        <asp:HiddenField ID="hf_rango_inf_4" runat="server" />
        <asp:TextBox ID="text_rango_sup_4" runat="server" />
        <asp:TextBox ID="text_idConfigColorDet_4" runat="server" />
        <asp:Panel ID="pnl_r5" runat="server" ></asp:Panel>
        <table id="tabla_controles_5" runat="server"><tr><td></td></tr></table>
        <asp:TextBox ID="tb_nombre_5" runat="server" />
        <asp:TextBox ID="tb_desc_5" runat="server" />
        <asp:HiddenField ID="hf_color_5" runat="server" />
        <asp:Panel ID="div_color_5" runat="server" ></asp:Panel>
        <asp:TextBox ID="tb_desc_color_5" runat="server" />
        <asp:TextBox ID="tbl_rango_inf_5" runat="server" />
        <asp:HiddenField ID="hf_rango_inf_5" runat="server" />
        <asp:TextBox ID="text_rango_sup_5" runat="server" />
        <asp:TextBox ID="text_idConfigColorDet_5" runat="server" />
        <asp:HiddenField ID="hf_colores" runat="server" />
        <asp:HiddenField ID="hf_idConfigColor" runat="server" />
        <asp:HiddenField ID="hf_control" runat="server" />
        <asp:HiddenField ID="hf_tope" runat="server" />
        <asp:Panel ID="pnlWorking" runat="server" ></asp:Panel>
        <asp:Button ID="btnMokeButton" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeWorking" runat="server" TargetControlID="mpeWorkingTarget" PopupControlID="pnlWorking" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="mpeWorkingTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

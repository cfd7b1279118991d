<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.ModelDistributionByLevel" Title="ModelDistributionByLevel" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:Label ID="lblPageTitle" runat="server" />
        <asp:UpdatePanel ID="up_toolbar" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
        <asp:ImageButton ID="btn_save" runat="server" OnClick="btn_save_Click" />
        <asp:Label ID="lbl1" runat="server" />
        <asp:Label ID="lbl_Nombre" runat="server" />
        <asp:Label ID="lbl3" runat="server" />
        <asp:Label ID="lbl_descripcion" runat="server" />
        <asp:UpdatePanel ID="up_competencias" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="Label1" runat="server" />
        <asp:ListBox ID="lb_competencias" runat="server" />
        <asp:CheckBox ID="chkCentralCompetences" runat="server" />
        <asp:ListBox ID="lb_Competencias_Centrales" runat="server" />
        <asp:Panel ID="pnl_op_cc" runat="server" ></asp:Panel>
        <img id="btn_up_cc" runat="server" alt="" />
        <img id="btn_down_cc" runat="server" alt="" />
        <img id="btn_del_cc" runat="server" alt="" />
        <asp:DataList ID="dl_CompNivel" runat="server" >
            <ItemTemplate>
                <asp:HiddenField ID="hf_CompNivel" runat="server" />
                <asp:ListBox ID="lb_CompNivel" runat="server" />
            </ItemTemplate>
        </asp:DataList>
        <asp:HiddenField ID="hf_idModelo" runat="server" />
        <asp:HiddenField ID="hf_Centales" runat="server" />
        <asp:HiddenField ID="hf_NivelCompetenicas" runat="server" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
</asp:Content>

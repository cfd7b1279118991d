<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.Configurations_Configuration_Psychometrics" Title="Configurations_Configuration_Psychometrics" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:UpdatePanel ID="up_pruebas" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btn_Save" runat="server" />
        <asp:HyperLink ID="LnkModelRedirect" runat="server" />
        <asp:UpdatePanel ID="UpdMessage" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Literal ID="LtMessage" runat="server" />
        <asp:ImageButton ID="btnCancel" runat="server" />
        <asp:UpdatePanel ID="upRep_descripcion_niveles" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Repeater ID="rep_descripcion_niveles" runat="server" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:UpdatePanel ID="up_controles" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lbl_Nivel_Organizacional" runat="server" />
        <asp:Button ID="btnSaveData" runat="server" OnClick="btnSaveData_Click" />
        <asp:UpdatePanel ID="up_NO" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DropDownList ID="ddl_Nivel_Org" runat="server" OnSelectedIndexChanged="ddl_Nivel_Org_SelectedIndexChanged" AutoPostBack="true" />
        <asp:LinkButton ID="lnkBtn_ayuda" runat="server" />
        <ajaxToolkit:HoverMenuExtender ID="hme_ayuda" runat="server" TargetControlID="hme_ayudaTarget" />
        <asp:CheckBox ID="cb_Todos" runat="server" />
        <asp:CheckBox ID="cb_seleccionar_puesto" runat="server" OnCheckedChanged="cb_seleccionar_puesto_CheckedChanged" AutoPostBack="true" />
        <asp:Label ID="lbl_Puesto" runat="server" />
        <asp:DropDownList ID="ddl_Puesto" runat="server" OnSelectedIndexChanged="ddl_Puesto_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="btnHideFilter" runat="server" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalMessage" runat="server" TargetControlID="modalMessageTarget" PopupControlID="pnlMessage" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:CheckBox ID="cb_Prorrateo" runat="server" />
        <asp:Label ID="lblBaremos" runat="server" />
        <asp:Repeater ID="GrdBaremos" runat="server" OnItemDataBound="GrdBaremos_ItemDataBound" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:Repeater>
        <asp:TextBox ID="TxtTotal" runat="server" />
        <asp:Panel ID="pnlCompetencesConfiguration" runat="server" ></asp:Panel>
        <asp:DropDownList ID="ddl_CompetencesConfigurations" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_CompetencesConfigurations_Index_Changed" />
        <asp:ImageButton ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
        <asp:UpdateProgress ID="UpdateProgress1" runat="server" ><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <asp:UpdatePanel ID="up_hf" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hf_IdConfigPsi" runat="server" />
        <asp:HiddenField ID="hdf_1" runat="server" />
        <asp:Button ID="btnMessagesMock" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeMessage" runat="server" TargetControlID="mpeMessageTarget" PopupControlID="pnlMessage" />
        <asp:Panel ID="pnlMessage" runat="server" ></asp:Panel>
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="hme_ayudaTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modalMessageTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeMessageTarget" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

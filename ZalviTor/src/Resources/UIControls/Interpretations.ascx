<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.Interpretations" %>
<asp:UpdatePanel ID="udpInterpretation" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lbl_competence" runat="server" />
<asp:Label ID="lbl_competence_name" runat="server" />
<asp:Label ID="lbl_nivel" runat="server" />
<asp:DropDownList ID="ddl_Nivel_Org" runat="server" OnSelectedIndexChanged="ddl_Nivel_Org_SelectedIndexChanged" AutoPostBack="true" />
<asp:CheckBox ID="cb_Todos" runat="server" OnCheckedChanged="cb_Todos_CheckedChanged" AutoPostBack="true" />
<asp:Label ID="lblRangeName" runat="server" />
<asp:DropDownList ID="ddl_rangesCompetence" runat="server" />
<asp:CustomValidator ID="rfvRangeName" runat="server" ValidationGroup="rfvRangeName" ErrorMessage="*" />
<asp:Label ID="lblProfileName" runat="server" />
<asp:DropDownList ID="ddl_rangesProfile" runat="server" />
<asp:CustomValidator ID="rfvProfileName" runat="server" ValidationGroup="rfvProfileName" ErrorMessage="*" />
<asp:Label ID="lbl_Interpretation" runat="server" />
<asp:TextBox ID="txt_interpretation" runat="server" />
<asp:RequiredFieldValidator ID="rfvInterpretation" runat="server" ValidationGroup="rfvInterpretation" ErrorMessage="*" ControlToValidate="txt_interpretation" />
<asp:Label ID="lbl_InterpretationEvaluluate" runat="server" />
<asp:TextBox ID="txt_interpretationEvaluate" runat="server" />
<asp:RequiredFieldValidator ID="rfvInterpretationEvaluate" runat="server" ValidationGroup="rfvInterpretationEvaluate" ErrorMessage="*" ControlToValidate="txt_interpretation" />
<asp:GridView ID="dtgInterpretationList" runat="server" OnRowCommand="dtgInterpretationList_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:ImageButton ID="btnCancelCompetenceInterpretations" runat="server" />
<asp:ImageButton ID="btnSaveInterpretation" runat="server" OnClick="btnSaveInterpretation_Click" />
<asp:ValidationSummary ID="sumFavoritesSummaryValidation" runat="server" />
<asp:HiddenField ID="hnd_competenceId" runat="server" />

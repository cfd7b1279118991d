<%@ Control Language="C#" Inherits="DORBETRA.Olympus.Application.Resources.UIControls.CompetenceQuestions" %>
<asp:HiddenField ID="hf_CompetenceId" runat="server" />
<asp:HiddenField ID="hf_CentralQuestionID" runat="server" />
<asp:Label ID="lbl_competence" runat="server" />
<asp:DropDownList ID="ddlKeyElements" runat="server" />
<asp:TextBox ID="txtLongQuestion" runat="server" />
<asp:TextBox ID="txtShortQuestion" runat="server" />
<asp:Button ID="btnSaveCentralQuestion" runat="server" OnClick="btnSaveCentralQuestion_Click" />
<asp:GridView ID="dtgCentralQuestions" runat="server" OnRowCommand="dtgCentralQuestions_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:TextBox ID="txtComplementaryQuestion" runat="server" />
<asp:Button ID="btnSaveComplementaryQuestion" runat="server" OnClick="btnSaveComplementaryQuestion_Click" />
<asp:GridView ID="dtgComplementaryQuestions" runat="server" OnRowCommand="dtgComplementaryQuestions_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:TextBox ID="txtAdditionalQuestion" runat="server" />
<asp:Button ID="btnSaveAdditionalQuestion" runat="server" OnClick="btnSaveAdditionalQuestion_Click" />
<asp:GridView ID="dtgAdditionalQuestions" runat="server" OnRowCommand="dtgAdditionalQuestions_RowCommand" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>

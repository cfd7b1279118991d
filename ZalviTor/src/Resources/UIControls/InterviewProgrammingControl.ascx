<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.InterviewProgrammingControl" %>
<asp:UpdatePanel ID="udpIntHidden" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hdn_Set_Competences" runat="server" />
<asp:HiddenField ID="hdn_Model_ID" runat="server" />
<asp:HiddenField ID="hdn_Vacant_ID" runat="server" />
<asp:HiddenField ID="hdn_IsPublic" runat="server" />
<asp:HiddenField ID="hdn_IsEvent" runat="server" />
<asp:HiddenField ID="hdn_ProgrammedInterviews" runat="server" />
<asp:HiddenField ID="hdn_OrganizationalLevel_ID" runat="server" />
<asp:HiddenField ID="hdn_Company_ID" runat="server" />
<asp:HiddenField ID="hdn_PersonProcess_ID" runat="server" />
<asp:HiddenField ID="hdnPersonStatusID" runat="server" />
<asp:HiddenField ID="hdn_JobPosition_ID" runat="server" />
<asp:HiddenField ID="hdn_IsOpenedProcess" runat="server" />
<asp:Panel ID="pnlReqJobPositionMsg" runat="server" ></asp:Panel>
<asp:Panel ID="pnlNoInterviewerMsg" runat="server" ></asp:Panel>
<asp:Panel ID="pnlNoInterviews" runat="server" ></asp:Panel>
<asp:Panel ID="pnlInterviewButtons2" runat="server" ></asp:Panel>
<asp:ImageButton ID="Save_Interview" runat="server" OnClick="Save_Interview_Click" />
<asp:ImageButton ID="hlkReporteComp" runat="server" />
<asp:ImageButton ID="imgNotas" runat="server" OnClick="imgNotas_click" />
<asp:ImageButton ID="imgCapturarEntrevista" runat="server" OnClick="imgCapturarEntrevista_click" />
<asp:HiddenField ID="hdnIdEntrevista" runat="server" />
<ajaxToolkit:PopupControlExtender ID="popFileFormats" runat="server" TargetControlID="popFileFormatsTarget" PopupControlID="pnlFileFormats" />
<asp:Panel ID="pnlFileFormats" runat="server" ></asp:Panel>
<asp:Label ID="lblFileFormatText" runat="server" />
<asp:ImageButton ID="lnkMMPIPdfReport" runat="server" />
<asp:LinkButton ID="lnkPDF" runat="server" />
<asp:ImageButton ID="lnkMMPIWordReport" runat="server" />
<asp:LinkButton ID="lnkWord" runat="server" />
<asp:UpdatePanel ID="updInterviewer" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pnlInterviewProgramming" runat="server" ></asp:Panel>
<asp:Panel ID="pnlInterviewProgress" runat="server" ></asp:Panel>
<asp:Panel ID="pnlInterviewers" runat="server" ></asp:Panel>
<asp:Label ID="lblInterviewInstruction" runat="server" />
<asp:DropDownList ID="ddlInterviewers" runat="server" />
<asp:ImageButton ID="btnAddInterviewer" runat="server" OnClick="btnAddInterviewer_Click" />
<asp:GridView ID="dtgCompetences" runat="server" OnRowDataBound="dtgCompetences_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:TextBox ID="hdfCompetenceID" runat="server" />
        <asp:Label ID="lblName" runat="server" />
        <asp:TextBox ID="hdfEvaluada" runat="server" />
        <asp:TextBox ID="hdfPersona" runat="server" />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Panel ID="pnlProfessionalInterview" runat="server" ></asp:Panel>
<asp:Panel ID="pnlProfessionalButton" runat="server" ></asp:Panel>
<asp:ImageButton ID="btnProfessionalInterview" runat="server" OnClick="btnProfessionalInterview_Click" />
<asp:GridView ID="gvProfInterviewReports" runat="server" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:Button ID="popFileFormatsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btnSaveApuntes" runat="server" Text="btnSaveApuntes" OnClick="btnSaveApuntes_click" CausesValidation="false" />

<%@ Page Language="C#" MasterPageFile="~/Interview/InterviewMaster.Master" Inherits="ZalviTor.Interview.Management.Interview_Trainning_Process" Title="Interview_Trainning_Process" %>
<%@ Register TagPrefix="uc" TagName="ProfessionalInterview" Src="~/Resources/UIControls/ProfessionalInterview.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphEntrevistaMain" runat="server">
        <asp:ImageButton ID="btnPsicometria" runat="server" OnClick="btnPsicometria_Click" />
        <asp:HiddenField ID="hdnCurriculumFileName" runat="server" />
        <asp:Image ID="img_pic" runat="server" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Literal ID="lit_Candidato" runat="server" />
        <asp:Label ID="Label4" runat="server" />
        <asp:Literal ID="Lit_Puesto" runat="server" />
        <asp:UpdatePanel ID="udpTab1" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btn_eval" runat="server" />
        <asp:ImageButton ID="btn_pregLC" runat="server" OnClick="btn_pregLC_OnClick" />
        <asp:UpdatePanel ID="udpCurriculum" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="imgCurri" runat="server" OnClick="imgCurri_Click" />
        <asp:ImageButton ID="imgPrintCompetence" runat="server" OnClick="imgPrintCompetence_Click" />
        <asp:HiddenField ID="hdn_isPregLargas" runat="server" />
        <asp:Repeater ID="repCompetencesList" runat="server" >
            <ItemTemplate>
                <asp:HiddenField ID="hdnCompetenceID" runat="server" />
                <asp:Panel ID="pnlCompetenceContainer" runat="server" />
                <asp:GridView ID="gvwCiudades" runat="server" />
                <asp:GridView ID="gvwAdicionales" runat="server" />
            </ItemTemplate>
        </asp:Repeater>
        <asp:UpdatePanel ID="udpList" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:DataList ID="dtlEstados" runat="server" OnItemDataBound="dtlEstados_ItemDataBound" OnItemCommand="dtlEstados_ItemCommand" >
            <ItemTemplate>

            </ItemTemplate>
        </asp:DataList>
        <asp:Label ID="lbl_comentarios" runat="server" />
        <asp:TextBox ID="txt_comentarios" runat="server" />
        <asp:Button ID="btn_guarda" runat="server" OnClick="btn_guarda_Click" />
        <asp:GridView ID="gvNotes" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:HiddenField ID="hdn_competence" runat="server" />
        <asp:HiddenField ID="hdn_questionId" runat="server" />
        <asp:HiddenField ID="hdn_typeSuggestion" runat="server" />
        <asp:HiddenField ID="hdn_isLargeQuestion" runat="server" />
        <asp:HiddenField ID="hdn_competence_key_SetValue" runat="server" />
        <asp:HiddenField ID="hdn_key_elemendId" runat="server" />
        <asp:HiddenField ID="hdn_evidence_gradeId" runat="server" />
        <asp:HiddenField ID="hdn_modelo_id" runat="server" />
        <asp:HiddenField ID="hdn_persona_proceso_id" runat="server" />
        <asp:HiddenField ID="hdn_entrevistador_id" runat="server" />
        <asp:HiddenField ID="hdn_vacante_id" runat="server" />
        <asp:HiddenField ID="hdn_id_persona" runat="server" />
        <uc:ProfessionalInterview ID="ucProfessionalInterview" runat="server" />
        <asp:Label ID="Label43" runat="server" />
        <asp:GridView ID="gvTraining" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Label ID="Label2" runat="server" />
        <asp:GridView ID="gvAplication" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Label ID="Label3" runat="server" />
        <asp:GridView ID="gvEvaluation" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>

            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:GridView ID="gvEvaluacion" runat="server" AutoGenerateColumns="true" >
            <Columns><asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblCompetence" runat="server" />
                <asp:HiddenField ID="hdfKeyElelementID" runat="server" />
                <asp:HiddenField ID="hdfVarCompetenceID" runat="server" />
                <asp:RadioButton ID="rb1" runat="server" />
                <asp:RadioButton ID="rb2" runat="server" />
                <asp:RadioButton ID="rb4" runat="server" />
                <asp:RadioButton ID="rb5" runat="server" />
            </ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
        <asp:Button ID="bnt_cancel" runat="server" OnClick="bnt_cancel_Click" />
        <asp:Button ID="btn_SaveValues" runat="server" OnClick="btn_SaveValues_Click" />
        <asp:ValidationSummary ID="sumFavoritesSummaryValidation" runat="server" />
        <asp:UpdatePanel ID="pnl_d" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:Label ID="lblFortalezas" runat="server" />
        <asp:Label ID="lbl_Oportunidades" runat="server" />
        <asp:TextBox ID="txt_Fortalezas" runat="server" />
        <asp:TextBox ID="txt_oportunidades" runat="server" />
        <asp:Label ID="lbl_Conclusiones" runat="server" />
        <asp:TextBox ID="txt_conclusiones" runat="server" />
        <asp:ImageButton ID="btnSaveInterpretation" runat="server" />
        <asp:HiddenField ID="hf_BoundInterpretationID" runat="server" />
        <asp:Panel ID="pnl_Comments" runat="server" ></asp:Panel>
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="bnt_Save" runat="server" Text="bnt_Save" OnClick="bnt_Save_Click" CausesValidation="false" />
        <asp:Button ID="btn_SaveComments" runat="server" Text="btn_SaveComments" OnClick="btn_SaveComments_Click" CausesValidation="false" />
        <asp:ImageButton ID="imMan" runat="server" AlternateText="imMan" OnClick="imMan_Click" CausesValidation="false" />
        <asp:ImageButton ID="imd_Profesional" runat="server" AlternateText="imd_Profesional" OnClick="imd_Profesional_Click" CausesValidation="false" />
</asp:Content>

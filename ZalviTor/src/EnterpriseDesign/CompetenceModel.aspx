<%@ Page Language="C#" MasterPageFile="~/EnterpriseDesign/General/Catalogs_EnterpriseDesgin.Master" Inherits="DORBETRA.Olympus.Application.EnterpriseDesign.CompetenceModel" Title="CompetenceModel" %>
<%@ Register TagPrefix="uc" TagName="CompetenceDescriptorControl" Src="~/Resources/UIControls/CompetenceDescriptorControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="CompetenceQuestions" Src="~/Resources/UIControls/CompetenceQuestions.ascx" %>
<%@ Register TagPrefix="uc" TagName="DomainRangeControl" Src="~/Resources/UIControls/DomainRangeControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EvidenceGradeControl" Src="~/Resources/UIControls/EvidenceGradeControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Interpretations" Src="~/Resources/UIControls/Interpretations.ascx" %>
<%@ Register TagPrefix="uc" TagName="InterviewSuggestionControl" Src="~/Resources/UIControls/InterviewSuggestionControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="KeyElements" Src="~/Resources/UIControls/KeyElements.ascx" %>
<asp:Content ID="cntMain" ContentPlaceHolderID="cphOpciones_GeneralesMain" runat="server">
        <asp:UpdatePanel ID="up_competencias" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:ImageButton ID="btn_add" runat="server" OnClick="btn_AddOnClick" />
        <asp:Label ID="Label1" runat="server" />
        <asp:GridView ID="gv_CompetencesList" runat="server" OnRowDataBound="gv_CompetencesList_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField HeaderText="Competencia"><ItemTemplate>
                    <asp:Label ID="lbl_CompetenceNameB" runat="server" Text='<%# Eval("nombre") %>' />
                    <asp:LinkButton ID="lnkEditCompetence" runat="server" Text="Editar" CommandName="EDIT_COMPETENCE" CommandArgument='<%# Eval("id_var_competencia") %>' OnCommand="OnCommand" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Estatus"><ItemTemplate>
                    <asp:ImageButton ID="imgEstatus" runat="server" AlternateText="Estatus" CommandName="COMPETENCE_CHANGE_STATUS" CommandArgument='<%# Eval("id_var_competencia") %>' OnCommand="OnCommand" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Descriptores"><ItemTemplate>
                    <asp:LinkButton ID="lnkDescriptor" runat="server" Text="Descriptores" CommandName="OPTION_DESCRIPTOR" CommandArgument='<%# Eval("id_var_competencia") + "|" + Eval("nombre") %>' OnCommand="OnCommand" />
                    <asp:LinkButton ID="lnkInterpretation" runat="server" Text="Interpretaciones" CommandName="OPTION_INTERPRETATION" CommandArgument='<%# Eval("id_var_competencia") + "|" + Eval("nombre") %>' OnCommand="OnCommand" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Elementos clave"><ItemTemplate>
                    <asp:LinkButton ID="lnkElement" runat="server" Text="Elementos clave" CommandName="OPTION_ELEMENT" CommandArgument='<%# Eval("id_var_competencia") + "|" + Eval("nombre") %>' OnCommand="OnCommand" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Preguntas"><ItemTemplate>
                    <asp:LinkButton ID="lnkQuestion" runat="server" Text="Preguntas" CommandName="OPTION_QUESTION" CommandArgument='<%# Eval("id_var_competencia") + "|" + Eval("nombre") %>' OnCommand="OnCommand" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Entrevista"><ItemTemplate></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btn_grados_evidencia" runat="server" OnClick="btn_grados_evidencia_Click" />
        <asp:Button ID="btn_sugerencias" runat="server" OnClick="btn_sugerencias_Click" />
        <asp:Button ID="btn_rango_dominio" runat="server" OnClick="btn_rango_dominio_Click" />
        <asp:HiddenField ID="hf_idModelo" runat="server" />
        <asp:HiddenField ID="hf_comp" runat="server" />
        <asp:Button ID="btnBoton3" runat="server" />
        <asp:Panel ID="pnlCompetence" runat="server" ></asp:Panel>
        <asp:Label ID="lblCompetenceName" runat="server" />
        <asp:TextBox ID="txtCompetenceName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFavoriteName" runat="server" ValidationGroup="rfvFavoriteName" ErrorMessage="*" ControlToValidate="txtCompetenceName" />
        <asp:Label ID="lblDescription" runat="server" />
        <asp:TextBox ID="txtCompetenceDescription" runat="server" />
        <asp:RequiredFieldValidator ID="rfvFolderName" runat="server" ValidationGroup="rfvFolderName" ErrorMessage="*" ControlToValidate="rfvFolderNameTarget" />
        <asp:ImageButton ID="btnSaveCompetence" runat="server" OnClick="btnSaveCompetence_Click" />
        <asp:ImageButton ID="btnCancelCompetence" runat="server" />
        <asp:UpdateProgress ID="updPrgSaveCompetence" runat="server" ><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <ajaxToolkit:ModalPopupExtender ID="modCompetences" runat="server" TargetControlID="modCompetencesTarget" PopupControlID="pnlCompetence" />
        <asp:Button ID="btnInterpretationsMock" runat="server" />
        <asp:Panel ID="pnlInterpretations" runat="server" ></asp:Panel>
        <uc:Interpretations ID="InterpretationsControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeInterpretations" runat="server" TargetControlID="mpeInterpretationsTarget" PopupControlID="pnlInterpretations" />
        <asp:Button ID="btnBoton" runat="server" />
        <asp:Panel ID="pnlCompetenceQuestions" runat="server" ></asp:Panel>
        <uc:CompetenceQuestions ID="competenceQuestionsControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modCompetenceQuestions" runat="server" TargetControlID="modCompetenceQuestionsTarget" PopupControlID="pnlCompetenceQuestions" />
        <asp:Button ID="btnDescriptorMock" runat="server" />
        <asp:Panel ID="pnlDescriptores" runat="server" ></asp:Panel>
        <uc:CompetenceDescriptorControl ID="DescriptorControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeDescriptor" runat="server" TargetControlID="mpeDescriptorTarget" PopupControlID="pnlDescriptores" />
        <asp:Button ID="btnGradosMock" runat="server" />
        <asp:Panel ID="pnlGradosEvidencia" runat="server" ></asp:Panel>
        <uc:EvidenceGradeControl ID="EvidenceGradeControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeGradosEvidencia" runat="server" TargetControlID="mpeGradosEvidenciaTarget" PopupControlID="pnlGradosEvidencia" />
        <asp:Button ID="btnRangosDominioMock" runat="server" />
        <asp:Panel ID="pnlRangosDominio" runat="server" ></asp:Panel>
        <uc:DomainRangeControl ID="RangosDominioControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeRangosDominio" runat="server" TargetControlID="mpeRangosDominioTarget" PopupControlID="pnlRangosDominio" />
        <asp:Button ID="btnSuggestionsMock" runat="server" />
        <asp:Panel ID="pnlSuggestionInterview" runat="server" ></asp:Panel>
        <uc:InterviewSuggestionControl ID="InterviewSuggestionControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="mpeSuggestions" runat="server" TargetControlID="mpeSuggestionsTarget" PopupControlID="pnlSuggestionInterview" />
        <asp:Button ID="btnBoton2" runat="server" />
        <asp:Panel ID="pnlKeyElement" runat="server" ></asp:Panel>
        <uc:KeyElements ID="KeyElementControl" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modCompetencesKeyElement" runat="server" TargetControlID="modCompetencesKeyElementTarget" PopupControlID="pnlCompetence" />
        <sec:SecurityWebControl ID="SecurityWebControl1" runat="server" />
        <asp:Button ID="btnHideFilter" runat="server" />
        <asp:Panel ID="pnlBlock" runat="server" ></asp:Panel>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:Image ID="imgLoader" runat="server" />
        <ajaxToolkit:ModalPopupExtender ID="modalMessage2" runat="server" TargetControlID="modalMessage2Target" />
        <asp:TextBox ID="rfvFolderNameTarget" runat="server" style="display:none" />
        <asp:Button ID="modCompetencesTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeInterpretationsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modCompetenceQuestionsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeDescriptorTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeGradosEvidenciaTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeRangosDominioTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="mpeSuggestionsTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modCompetencesKeyElementTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="modalMessage2Target" runat="server" style="display:none" CausesValidation="false" />
</asp:Content>

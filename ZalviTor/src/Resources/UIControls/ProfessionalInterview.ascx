<%@ Control Language="C#" Inherits="ZalviTor.Resources.UIControls.ProfessionalInterview" %>
<asp:Label ID="lbl_Mensaje" runat="server" />
<asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:HiddenField ID="hdnIsProfVisible" runat="server" />
<asp:DataList ID="gvDomainRangeValues" runat="server" >
    <ItemTemplate>

    </ItemTemplate>
</asp:DataList>
<asp:UpdatePanel ID="udpExperiencia" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:RadioButtonList ID="rngo_dominio_Expreriencia" runat="server" />
<asp:GridView ID="gvExperienciaProfesional" runat="server" OnRowDataBound="gvExperienciaProfesional_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>
        <asp:HiddenField ID="hdfcaractId" runat="server" />
        <asp:HiddenField ID="hdfCaracId" runat="server" />
    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdnExperienciaSeccion" runat="server" />
<asp:UpdatePanel ID="udpLogros" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:RadioButtonList ID="rngo_logros_alcanzados" runat="server" />
<asp:GridView ID="gvLogrosAlcanzados" runat="server" OnRowDataBound="gvLogrosAlcanzados_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdnLogrosSeccion" runat="server" />
<asp:UpdatePanel ID="udpFormacion" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:RadioButtonList ID="rngo_Formacion_academica" runat="server" />
<asp:GridView ID="gvFormacionAcademica" runat="server" OnRowDataBound="gvFormacionAcademica_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdnFormacionSeccion" runat="server" />
<asp:UpdatePanel ID="udpConocimientos" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:RadioButtonList ID="rngo_conocimientos" runat="server" />
<asp:GridView ID="gvConocimientos" runat="server" OnRowDataBound="gvConocimientos_RowDataBound" AutoGenerateColumns="true" >
    <Columns><asp:TemplateField><ItemTemplate>

    </ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:HiddenField ID="hdnConocimientoSeccion" runat="server" />
<asp:RadioButtonList ID="rngo_situacion_personal" runat="server" />
<asp:TextBox ID="txt_sit_personal" runat="server" />
<asp:RadioButtonList ID="rngo_metas_profesionales" runat="server" />
<asp:TextBox ID="txtCortoPlazo" runat="server" />
<asp:TextBox ID="txtMedianoPlazo" runat="server" />
<asp:TextBox ID="txtLargoPlazo" runat="server" />
<asp:RadioButtonList ID="rngo_Expectativas" runat="server" />
<asp:TextBox ID="txt_expectatives_Profesional" runat="server" />
<asp:TextBox ID="txt_expectatives_Economic" runat="server" />
<asp:RadioButtonList ID="rngo_Motivacion" runat="server" />
<asp:TextBox ID="txt_motivacion_alPuesto" runat="server" />
<asp:TextBox ID="txt_motivacion_aEmpresa" runat="server" />
<asp:RadioButtonList ID="rngo_AdaptaCulture" runat="server" />
<asp:TextBox ID="txt_AdaptacionCulture" runat="server" />
<asp:RadioButtonList ID="rbOptionCambioResidencia" runat="server" />
<asp:TextBox ID="txtLimitacionesCambioResidencia" runat="server" />
<asp:RadioButtonList ID="rbOptionViajar" runat="server" />
<asp:TextBox ID="txtLimitacionesViajar" runat="server" />
<asp:RadioButtonList ID="rbOptionHorario" runat="server" />
<asp:TextBox ID="txtLimitacionesHorario" runat="server" />
<asp:RadioButtonList ID="rngo_nivelIngresos" runat="server" />
<asp:TextBox ID="txtSueldoBase" runat="server" />
<asp:TextBox ID="txtComisiones" runat="server" />
<asp:TextBox ID="txtPrestaciones" runat="server" />
<asp:Button ID="bnt_Save_General" runat="server" OnClick="bnt_Save_General_Click" />
<asp:HiddenField ID="hdn_ValuesToSave" runat="server" />
<asp:Button ID="btnMock" runat="server" />
<ajaxToolkit:ModalPopupExtender ID="modal_Mensaje_confirm_save" runat="server" TargetControlID="modal_Mensaje_confirm_saveTarget" />
<asp:Panel ID="modal_pnlPopup_save" runat="server" ></asp:Panel>
<asp:UpdatePanel ID="upAddInterviewControl" runat="server" UpdateMode="Conditional" ><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Button ID="btnOk" runat="server" />
<asp:Button ID="btn_Cancel" runat="server" />
<asp:HiddenField ID="hdnValue1" runat="server" />
<asp:HiddenField ID="hdnValue2" runat="server" />
<asp:HiddenField ID="hdnValue3" runat="server" />
<asp:HiddenField ID="hdnValue4" runat="server" />
<asp:HiddenField ID="hdnIdSection" runat="server" />
<asp:HiddenField ID="hdnIdCaract" runat="server" />
<asp:HiddenField ID="hdn_newregister" runat="server" />
<asp:HiddenField ID="hdn_title" runat="server" />
<asp:HiddenField ID="hdn_persona_proceso" runat="server" />
<asp:HiddenField ID="hdn_idHistoryGroup" runat="server" />
<asp:HiddenField ID="hdn_IdVacancy" runat="server" />
<asp:HiddenField ID="hdntext" runat="server" />
<asp:HiddenField ID="hdn_activeBit" runat="server" />
<asp:HiddenField ID="hdnActualizateDate" runat="server" />
<asp:HiddenField ID="hdn_idDomain" runat="server" />
<asp:HiddenField ID="hdnComplete" runat="server" />
<asp:HiddenField ID="hdnInterviewer" runat="server" />
<asp:HiddenField ID="hdnValidator" runat="server" />
<asp:HiddenField ID="hdnValidatorParcial" runat="server" />
<asp:Button ID="modal_Mensaje_confirm_saveTarget" runat="server" style="display:none" CausesValidation="false" />
        <asp:Button ID="btn_agrega_Experiencia" runat="server" Text="btn_agrega_Experiencia" OnClick="btn_agrega_Experiencia_Click" CausesValidation="false" />
        <asp:Button ID="btn_Agrega_Logro" runat="server" Text="btn_Agrega_Logro" OnClick="btn_Agrega_Logro_Click" CausesValidation="false" />
        <asp:Button ID="btn_agrega_formaci" runat="server" Text="btn_agrega_formaci" OnClick="btn_agrega_formacion_Click" CausesValidation="false" />
        <asp:Button ID="btn_agrega_conocimiento" runat="server" Text="btn_agrega_conocimiento" OnClick="btn_agrega_conocimiento_Click" CausesValidation="false" />

namespace ZalviTor.Interview.Management
{
    public partial class Interview_Trainning_Process
    {
        protected global::System.Web.UI.WebControls.ImageButton btnPsicometria;
        protected global::System.Web.UI.WebControls.HiddenField hdnCurriculumFileName;
        protected global::System.Web.UI.WebControls.Image img_pic;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Literal lit_Candidato;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Literal Lit_Puesto;
        protected global::System.Web.UI.UpdatePanel udpTab1;
        protected global::System.Web.UI.WebControls.ImageButton btn_eval;
        protected global::System.Web.UI.WebControls.ImageButton btn_pregLC;
        protected global::System.Web.UI.UpdatePanel udpCurriculum;
        protected global::System.Web.UI.WebControls.ImageButton imgCurri;
        protected global::System.Web.UI.WebControls.ImageButton imgPrintCompetence;
        protected global::System.Web.UI.WebControls.HiddenField hdn_isPregLargas;
        protected global::System.Web.UI.WebControls.Repeater repCompetencesList;
        protected global::System.Web.UI.UpdatePanel udpList;
        protected global::System.Web.UI.WebControls.DataList dtlEstados;
        protected global::System.Web.UI.WebControls.Label lbl_comentarios;
        protected global::System.Web.UI.WebControls.TextBox txt_comentarios;
        protected global::System.Web.UI.WebControls.Button btn_guarda;
        protected global::System.Web.UI.WebControls.GridView gvNotes;
        protected global::System.Web.UI.WebControls.HiddenField hdn_competence;
        protected global::System.Web.UI.WebControls.HiddenField hdn_questionId;
        protected global::System.Web.UI.WebControls.HiddenField hdn_typeSuggestion;
        protected global::System.Web.UI.WebControls.HiddenField hdn_isLargeQuestion;
        protected global::System.Web.UI.WebControls.HiddenField hdn_competence_key_SetValue;
        protected global::System.Web.UI.WebControls.HiddenField hdn_key_elemendId;
        protected global::System.Web.UI.WebControls.HiddenField hdn_evidence_gradeId;
        protected global::System.Web.UI.WebControls.HiddenField hdn_modelo_id;
        protected global::System.Web.UI.WebControls.HiddenField hdn_persona_proceso_id;
        protected global::System.Web.UI.WebControls.HiddenField hdn_entrevistador_id;
        protected global::System.Web.UI.WebControls.HiddenField hdn_vacante_id;
        protected global::System.Web.UI.WebControls.HiddenField hdn_id_persona;
        protected global::ZalviTor.Resources.UIControls.ProfessionalInterview ucProfessionalInterview;
        protected global::System.Web.UI.WebControls.Label Label43;
        protected global::System.Web.UI.WebControls.GridView gvTraining;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.GridView gvAplication;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.GridView gvEvaluation;
        protected global::System.Web.UI.WebControls.GridView gvEvaluacion;
        protected global::System.Web.UI.WebControls.Button bnt_cancel;
        protected global::System.Web.UI.WebControls.Button btn_SaveValues;
        protected global::System.Web.UI.WebControls.ValidationSummary sumFavoritesSummaryValidation;
        protected global::System.Web.UI.UpdatePanel pnl_d;
        protected global::System.Web.UI.WebControls.Label lblFortalezas;
        protected global::System.Web.UI.WebControls.Label lbl_Oportunidades;
        protected global::System.Web.UI.WebControls.TextBox txt_Fortalezas;
        protected global::System.Web.UI.WebControls.TextBox txt_oportunidades;
        protected global::System.Web.UI.WebControls.Label lbl_Conclusiones;
        protected global::System.Web.UI.WebControls.TextBox txt_conclusiones;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveInterpretation;
        protected global::System.Web.UI.WebControls.HiddenField hf_BoundInterpretationID;
        protected global::System.Web.UI.WebControls.Panel pnl_Comments;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
    }
}

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class CompetenceModel
    {
        protected global::System.Web.UI.UpdatePanel up_competencias;
        protected global::System.Web.UI.WebControls.ImageButton btn_add;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.GridView gv_CompetencesList;
        protected global::System.Web.UI.WebControls.Button btn_grados_evidencia;
        protected global::System.Web.UI.WebControls.Button btn_sugerencias;
        protected global::System.Web.UI.WebControls.Button btn_rango_dominio;
        protected global::System.Web.UI.WebControls.HiddenField hf_idModelo;
        protected global::System.Web.UI.WebControls.HiddenField hf_comp;
        protected global::System.Web.UI.WebControls.Button btnBoton3;
        protected global::System.Web.UI.WebControls.Panel pnlCompetence;
        protected global::System.Web.UI.WebControls.Label lblCompetenceName;
        protected global::System.Web.UI.WebControls.TextBox txtCompetenceName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFavoriteName;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtCompetenceDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFolderName;
        protected global::System.Web.UI.WebControls.ImageButton btnSaveCompetence;
        protected global::System.Web.UI.WebControls.ImageButton btnCancelCompetence;
        protected global::System.Web.UI.UpdateProgress updPrgSaveCompetence;
        protected global::AjaxControlToolkit.ModalPopupExtender modCompetences;
        protected global::System.Web.UI.WebControls.Button btnInterpretationsMock;
        protected global::System.Web.UI.WebControls.Panel pnlInterpretations;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.Interpretations InterpretationsControl;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeInterpretations;
        protected global::System.Web.UI.WebControls.Button btnBoton;
        protected global::System.Web.UI.WebControls.Panel pnlCompetenceQuestions;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.CompetenceQuestions competenceQuestionsControl;
        protected global::AjaxControlToolkit.ModalPopupExtender modCompetenceQuestions;
        protected global::System.Web.UI.WebControls.Button btnDescriptorMock;
        protected global::System.Web.UI.WebControls.Panel pnlDescriptores;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.CompetenceDescriptorControl DescriptorControl;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeDescriptor;
        protected global::System.Web.UI.WebControls.Button btnGradosMock;
        protected global::System.Web.UI.WebControls.Panel pnlGradosEvidencia;
        protected global::ZalviTor.Resources.UIControls.EvidenceGradeControl EvidenceGradeControl;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeGradosEvidencia;
        protected global::System.Web.UI.WebControls.Button btnRangosDominioMock;
        protected global::System.Web.UI.WebControls.Panel pnlRangosDominio;
        protected global::ZalviTor.Resources.UIControls.DomainRangeControl RangosDominioControl;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeRangosDominio;
        protected global::System.Web.UI.WebControls.Button btnSuggestionsMock;
        protected global::System.Web.UI.WebControls.Panel pnlSuggestionInterview;
        protected global::ZalviTor.Resources.UIControls.InterviewSuggestionControl InterviewSuggestionControl;
        protected global::AjaxControlToolkit.ModalPopupExtender mpeSuggestions;
        protected global::System.Web.UI.WebControls.Button btnBoton2;
        protected global::System.Web.UI.WebControls.Panel pnlKeyElement;
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.KeyElements KeyElementControl;
        protected global::AjaxControlToolkit.ModalPopupExtender modCompetencesKeyElement;
        protected global::SecurityManager.Security.SecurityWebControl SecurityWebControl1;
        protected global::System.Web.UI.WebControls.Button btnHideFilter;
        protected global::System.Web.UI.WebControls.Panel pnlBlock;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Image imgLoader;
        protected global::AjaxControlToolkit.ModalPopupExtender modalMessage2;
    }
}

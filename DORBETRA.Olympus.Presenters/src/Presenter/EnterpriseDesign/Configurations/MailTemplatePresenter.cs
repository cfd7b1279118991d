using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;

namespace Presenter.EnterpriseDesign.Configurations
{
    /// <summary>
    /// Loads and saves the mail template sent to new candidates for the current company.
    /// </summary>
    public class MailTemplatePresenter : BasePresenter
    {
        #region Atributos
        private IMailTemplateView objView;
        private ModelEnterpriseDesign objBusinessComponent;
        private bool blnIsPostBack;
        #endregion

        /// <summary>
        /// constructor de este módulo
        /// </summary>
        /// <param name="view"></param>
        /// <param name="isPostBack"></param>
        public MailTemplatePresenter(IMailTemplateView view, bool isPostBack)
        {
            objView = view;
            // The postback flag is kept because Initialize is called separately from the
            // constructor.
            blnIsPostBack= isPostBack;
            objBusinessComponent = new ModelEnterpriseDesign();
            this.objView.SaveTemplateCandidate += new SaveNewCandidateHandler(this.SaveNewCandidate);
        }
        
        /// <summary>
        /// The template is loaded only on the first request so that a postback keeps the edited
        /// text.
        /// </summary>
        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                GetData(objView.LanguageID);
            }
        }

        /// <summary>
        /// Consulta los datos a enviar a la vista
        /// </summary>
        /// <param name="languageId">id del idioma seleccionado</param>
        public void GetData(int languageId)
        {
            // The template comes with the company's general information for the chosen language.
            this.objView.LoadTemplates(this.objBusinessComponent.GetCompanyGeneralInformation(objView.CurrentCompanyConfiguration.CompanyID, languageId));
        }

        /// <summary>
        /// se guarda la configuración de la plantilla del correo a los nuevos candidatos
        /// </summary>
        public void SaveNewCandidate()
        {
            // The template is saved per company and without a language argument.
            this.objBusinessComponent.SaveNewCandidateTemplate(objView.CurrentCompanyConfiguration.CompanyID, objView.Template_Nuevos_Usuarios);
        }
    }
}

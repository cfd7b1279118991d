using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    /// <summary>
    /// Presenter para la información del candidato
    /// </summary>
    public class InteractiveCandidateInformationPresenter : InteractiveBasePresenter
    {

        #region attributes
        /// <summary>
        /// Flag que indica si la página está en postback
        /// </summary>
        private bool blnIsPostBack;
        /// <summary>
        /// Vista
        /// </summary>
        private IInteractiveCandidateInformationView objView;
        /// <summary>
        /// Modelo de negocios
        /// </summary>
        private InteractiveBusinessComponent IObjBusinessComponent;
        #endregion


        #region methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view">Vista</param>
        /// <param name="isPostBack">Booleano que indica si la página es postback o no</param>
        public InteractiveCandidateInformationPresenter(IInteractiveCandidateInformationView view, bool isPostBack)
            : base(view)
        {
            // Keeps its own postback flag and business component, separate from the base
            // presenter.
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.IObjBusinessComponent = new InteractiveBusinessComponent();
        }

        /// <summary>
        /// Método Initialize
        /// </summary>
        public void Initialize()
        {
        }

        #endregion

    }
}

using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.JobDesign;
using Delegates = DORBETRA.Olympus.Views.JobDesign.Delegates;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;


namespace DORBETRA.Olympus.Presenters.JobPosition
{
    /// <summary>
    /// Presenter for the job-position list, handling the user's saved filters.
    /// </summary>
    public class JobPositionListPresenter : BasePresenter
    {
        #region Private variables

        private bool blnIsPostBack;
        private IJobPositionListView objView;
        private ModelJobPositions objModel;

        #endregion

        #region Constructors

        /// <summary>
        /// Metodo constructor - Inicializa los eventos de los controles de la vista y los trata
        /// </summary>
        /// <param name="view">Instancia de la vista a la que se le aplicará la presentación de datos.</param>
        public JobPositionListPresenter(IJobPositionListView view, bool isPostBack) : base(view)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objModel = new ModelJobPositions();

            // ExistsFilter is wired to the parameterless GetFilters, which rebinds the list rather
            // than checking one name.
            this.objView.SaveFilter += new Delegates.FilterSaveHandler(SaveFilter);
            this.objView.DeleteFilter += new Delegates.FiltersDeleteHandler(DeleteFilter);
            this.objView.ExistsFilter += new Delegates.VerifyExitingFilter(GetFilters);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Método para inicializar la vista y cargar los datos requeridos.
        /// </summary>
        public void Initialize()
        {
            if (!blnIsPostBack)
                GetFilters();
        }

        #region JobPositionList

        public void GetFilters()
        {
            this.objView.FiltersBind(this.objModel.GetFilters(this.objView.CurrentIdentity.Id_Persona, true));
        }

        /// <summary>
        /// Looks up the person's filters by name, for example to detect a duplicate name before
        /// saving.
        /// </summary>
        public DataTable GetFilters(int PersonID, string FilterName)
        {
            return this.objModel.GetFiltersByName(PersonID, FilterName);
        }

        /// <summary>
        /// Método que guardar los filtros ingresados por parte del usuario.
        /// </summary>
        public void SaveFilter()
        {
            // The list is reloaded after saving so the new filter appears at once.
            this.objModel.SaveFilter(this.objView.CurrentIdentity.Id_Persona,
                                     this.objView.FilterCode,
                                     this.objView.FilterName, true);
            GetFilters();
        }

        /// <summary>
        /// Método que permite borrar el filtro seleccionado que ocasiona el evento de eliminar
        /// </summary>
        /// <param name="filterID">Identificador del filtro.</param>
        public void DeleteFilter(int filterID)
        {
            // Deletes by ID only, with no check that the filter belongs to the current person.
            this.objModel.DeleteFilter(filterID);
            GetFilters();
        }

        #endregion

        #endregion
    }
}

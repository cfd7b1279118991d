using System;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Interview;
using Delegates = DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;


namespace DORBETRA.Olympus.Presenters.Interview
{
    /// <summary>
    /// Presentador de la vista KeyElementViewControl. La vista se utiliza para la administración
    /// de los elementos clave de la entrevista, los cuales van de acuerdo a una competencia
    /// </summary>
    public class KeyElementPresenterControl
    {
        #region Variables privadas

        private IKeyElementViewControl objIntView;
        private ModelInterview objModel;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor - Eventos de la vista
        /// </summary>
        /// <param name="view">vista de la interfaz</param>
        public KeyElementPresenterControl(IKeyElementViewControl view): this(view, new ModelInterview()) 
        {
            
        }

        public KeyElementPresenterControl(IKeyElementViewControl view, ModelInterview modelInterview)
        {
            this.objIntView = view;
            this.objModel = modelInterview;

            this.objIntView.SaveKeyElement += new Delegates.SaveKeyElement(SaveKeyElement);
            this.objIntView.DeleteKeyElement += new Delegates.DeleteKeyElement(DeleteKeyElement);
            this.objIntView.GetKeyElementsList += new Delegates.GetKeyElementsList(GetKeyElementsList);
        }
        #endregion

        #region Métodos de eventos

        /// <summary>
        /// Metodo para inicializar la vista y cargar los datos requeridos.
        /// </summary>
        public void Initialize()
        {
            GetKeyElementsList();
        }
        #endregion

        #region Métodos de consulta y actualización

        /// <summary>
        /// Método para obtener la lista de los elementos clave ligados a la empresa y competencia
        /// </summary>
        public void GetKeyElementsList()
        {
            // The final false returns active and inactive key elements for administration.
            this.objIntView.KeyElementsBind(this.objModel.GetKeyElements(this.objIntView.CompanyIdCalculate, this.objIntView.CompetenteID, false));
        }

        /// <summary>
        /// Método para guardar un elemento clave.
        /// </summary>
        public void SaveKeyElement()
        {
            // The model for corporate companies is only needed in the corporate branch.
            ModelCompetences objMC = new ModelCompetences();
            this.objModel.SaveKeyElement(this.objIntView.KeyElement, this.objIntView.CompanyID, this.objIntView.CompetenteID, this.objIntView.Description, this.objIntView.Active);

            // For a corporate company the same key element is saved again for each related
            // company, using that company's own competence ID from the row.
            if (this.objIntView.EsCorporativo)
            {
                DataTable dt = objMC.GetCompanyByCorporativeWithCompetence(this.objIntView.CompanyID, this.objIntView.CompetenteID);
                foreach(DataRow dr in dt.Rows)
                {
                    this.objModel.SaveKeyElement(this.objIntView.KeyElement, Convert.ToInt32(dr["id_empresa"]), Convert.ToInt32(dr["id_var_competencia"]), this.objIntView.Description, this.objIntView.Active); 
                }
            }
            GetKeyElementsList();
        }

        /// <summary>
        /// Método para eliminar un elemento clave
        /// </summary>
        public void DeleteKeyElement()
        {
            this.objModel.DeleteKeyElement(this.objIntView.KeyElement);
            GetKeyElementsList();
        }
        #endregion
    }
}

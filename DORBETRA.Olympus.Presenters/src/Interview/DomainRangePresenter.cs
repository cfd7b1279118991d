using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.Interview
{
    /// <summary>
    /// Lists, saves and deletes the domain range values of one interview model.
    /// </summary>
    public class DomainRangePresenter
    {
        #region Atributos
        private bool blnPostBack;
        private IDomainRangeView objView;
        private ModelInterview objModel;
        #endregion

        public DomainRangePresenter(IDomainRangeView view, bool isPostBack)
        {
            objView = view;
            blnPostBack = isPostBack;
            objModel = new ModelInterview();

            objView.SaveDomainRange += new SaveDomainRange(SaveDomainRange);
            objView.DeleteDomainRange += new DeleteDomainRange(DeleteDomainRange);
        }

        /// <summary>
        /// Obtiene la lista de los valores rango de dominio asociado al modelo
        /// </summary>
        public void GetDomainRangeList()
        {
            objView.DomainRangeBind(objModel.GetDomain_RangeList(objView.ModelID));

        }

        /// <summary>
        /// Guarda un valor rango de dominio asociado al modelo
        /// </summary>
        private void SaveDomainRange()
        {
            // The list is rebound after every change so the grid reflects what is stored.
            objModel.SaveDomian_Range(objView.DomainRangeID,objView.ModelID,objView.Name,objView.value);
            GetDomainRangeList();
        }

        /// <summary>
        /// Elimina un valor rango de dominio asociado a un modelo
        /// </summary>
        private void DeleteDomainRange ()
        {
            objModel.DeleteDomain_Range(objView.DomainRangeID);
            GetDomainRangeList();
        }
    }
}

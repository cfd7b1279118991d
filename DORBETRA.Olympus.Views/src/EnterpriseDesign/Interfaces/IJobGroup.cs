/*
 * Defines the view contract for registering job groups. The view supplies a name, id and active
 * flag, raises save, search and status-update events, and receives the group list.
 */
#region Directives
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
    /// <summary>
    /// Interfaz para el registro de Grupos de Puestos.
    /// </summary>
    public interface IJobGroup : IBaseView
    {
        #region Propiedades

        string Name { get; }

        #region Db Fields
        /// <summary>
        /// JobGroupID and Active are get-only inputs read from the view.
        /// </summary>
        int JobGroupID { get; }
        bool Active { get; }
        #endregion

        #endregion

        #region Delegates
        event JobGroupSaveHandler JobGroupSave;
        event JobGroupSearchHandler JobGroupSearch;
        event JobGroupUpdateStatusHandler JobGroupUpdateStatus;
        #endregion

        #region Methods
        /// <summary>
        /// Takes object, so the list data shape is left to the implementation.
        /// </summary>
        void JobGroupListBind(object objJobGroup);
        #endregion
    }
}

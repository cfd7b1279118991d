/*
 * Defines the view contract for registering administrative units on top of IBaseView. It carries
 * the unit's name, identifiers and status, events for save, load, status change, edit and
 * child-relation checks, and methods that push combo, list and child data back into the view.
 */
#region Directives
using System.Data;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
    using System.Collections.Generic;
    /// <summary>
    /// Interfaz para el registro de Unidades Administrativas..
    /// </summary>
    public interface IAdministrative_Unit : IBaseView
    {
        #region Propiedades

        string Name { get; }
        #region Db Fields

        /// <summary>
        /// AUID, AUParentID and Active are get-only, so they are read from the view rather than set
        /// into it.
        /// </summary>
        int AUID { get; }
        int AUParentID { get; }
        bool Active { get; }

        #endregion

        /// <summary>
        /// Read-write, so the outcome of a VerifyChildrenRelations handler can be written back
        /// here.
        /// </summary>
        bool ChildrenRelations { get; set; }
        bool IsActive { get; set; }        

        #endregion

        #region Delegates
        event AdministrativeUnitSaveHandler AdministrativeUnitSave;
        event AdministrativeUnitLoadHandler AdministrativeUnitLoad;
        event AdministrativeUnitUpdateStatusHandler AdministrativeUnitUpdateStatus;
        event NotifyHandler AdministrativeUnitEdit;
        event NotifyHandler VerifyChildrenRelations;
        #endregion

        #region Methods
        void AdministrativeUnitComboBind(Dictionary<string, string> objUA);
        /// <summary>
        /// Takes object rather than a typed collection, so the implementation alone decides what
        /// list data it accepts.
        /// </summary>
        void AdministrativeUnitListBind(object objUA);
        void AdministrativeUnitChildrenList(DataTable children);    
        #endregion
    }
}

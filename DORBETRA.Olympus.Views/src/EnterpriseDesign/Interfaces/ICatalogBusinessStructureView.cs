/*
 * Defines the view contract for the business-structure catalog. Its member shapes match
 * IAdministrative_Unit_Element without SelectedCompany, with BusinessStructure names on the events
 * and Bind methods, while SetAdministrativesElements keeps the same name. The view raises save,
 * delete, search and load events and receives element, structure and child data through its Bind
 * methods.
 */
#region Directives
using System.Data;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
    using System.Collections.Generic;
    /// <summary>
    /// Interfaz para el catálogo Estructura de Negocio.
    /// </summary>
    public interface ICatalogBusinessStructureView : IBaseView
    {
        #region Propiedades

        string Name { get; }
        #region Db Fields

        /// <summary>
        /// Element, owner and parent identifiers plus Active are get-only inputs read from the
        /// view.
        /// </summary>
        int AUEID { get; }
        int AUID { get; }
        int AUEParentID { get; }
        bool Active { get; }

        #endregion

        #region Business Fields
        /// <summary>
        /// Read-write status flags, distinct from the get-only Active field above, so a consumer
        /// can set them after an event.
        /// </summary>
        bool IsActive { get; set; }
        bool Deleted { get; set; }
        #endregion

        #endregion "Propiedades"

        #region Delegates

        event BusinessStructureElementSaveHandler BusinessStructureElementSave;
        event BusinessStructureElementDeleteHandler BusinessStructureElementDelete;
        event BusinessStructureElementSearchHandler BusinessStructureElementSearch;
        event BusinessStructureElementLoadHandler LoadBusinessStructureElements;

        #endregion "Delegates"

        void BusinessStructureElementComboBind(Dictionary<string, string> objAUE);
        void BusinessStructureComboBind(Dictionary<string, string> objAU);
        /// <summary>
        /// Accepts object, so the list data shape is left to the implementation.
        /// </summary>
        void BusinessStructureElementListBind(object objAUE);
        void BusinessStructureElementChildrenList(DataTable children);
        void SetAdministrativesElements(DataTable dtAdmElements);
    }
}

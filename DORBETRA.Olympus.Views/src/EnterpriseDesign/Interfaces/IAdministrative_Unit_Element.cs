/*
 * Defines the view contract for business-structure elements that belong to administrative units.
 * The view supplies element and unit identifiers, status and the selected company. It raises save,
 * delete and search events, and receives element and unit data through combo, list, child and
 * element Bind methods.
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
    public interface IAdministrative_Unit_Element : IBaseView
    {
        #region Propiedades

        string Name { get; }
        #region Db Fields

        /// <summary>
        /// Each element has its own AUEID, its owning unit AUID and a parent element AUEParentID,
        /// all get-only inputs from the view.
        /// </summary>
        int AUEID { get; }
        int AUID { get; }
        int AUEParentID { get; }
        bool Active { get; }

        #endregion

        #region Business Fields
        bool IsActive { get; set; }
        bool Deleted { get; set; }
        /// <summary>
        /// A string rather than the int SelectedCompanies used by other views here, so any numeric
        /// use needs a conversion.
        /// </summary>
        string SelectedCompany { get; }
        #endregion

        #endregion "Propiedades"

        #region Delegates

        event AdministrativeUnitElementSaveHandler AdministrativeUnitElementSave;
        event AdministrativeUnitElementDeleteHandler AdministrativeUnitElementDelete;
        event AdministrativeUnitElementSearchHandler AdministrativeUnitElementSearch;
        /// <summary>
        /// Uses the unit-level AdministrativeUnitSearchHandler, unlike the three element-specific
        /// delegates above it.
        /// </summary>
        event AdministrativeUnitSearchHandler LoadAdministrativesElements;

        #endregion "Delegates"

        void AdministrativeUnitElementComboBind(Dictionary<string, string> objAUE);
        void AdministrativeUnitComboBind(Dictionary<string, string> objAU);
        /// <summary>
        /// Receives object, so the accepted list shape is left to the implementation.
        /// </summary>
        void AdministrativeUnitElementListBind(object objAUE);
        void AdministrativeUnitElementChildrenList(DataTable children);
        void SetAdministrativesElements(DataTable dtAdmElements);
    }
}

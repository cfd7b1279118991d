/*
 * Declares a view for regional unit elements, each tied by ID to a regional unit and to a parent
 * element. It binds two combos from key/value dictionaries and a list from an untyped object. It
 * raises save, element-search and unit-search events.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IRegional_Unit_Element:IBaseView
    {
        #region Properties
        
        string Name { get; }
        int Regional_Unit_ElementID { get; }
        int Regional_UnitID { get; }
        int Regional_Unit_ElementParentID { get; }
        #endregion
        void RegionalUnitElementComboBind(Dictionary<string, string> objRegionalUnitElement);
        void RegionalUnitComboBind(Dictionary<string, string> objRegionalUnit);
        void RegionalUnitElementListBind(object objRegionalUnitElement);
        #region Events
        event RegionalUnitElementSaveHandler RegionalUnitElementSave;        
        event RegionalUnitElementSearchHandler RegionalUnitElementSearch;
        event RegionalUnitSearchHandler RegionalUnitSearch;
        #endregion
    }
}

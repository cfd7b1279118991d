/*
 * Declares a view for regional units that exposes the entered name, its own ID and a parent ID. It
 * offers a combo bind taking key/value pairs and an untyped list bind, and raises save and search
 * events.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IRegional_Unit:IBaseView
    {
        #region Properties
        
        string Name { get; }
        int RegionalUnitID { get; }
        int RegionalUnitParentID { get; }
        #endregion

        void RegionalUnitComboBind(Dictionary<string, string> objRegionalUnit);
        void RegionalUnitListBind(object objRegionalUnit);


        #region Events
        event RegionalUnitSaveHandler RegionalUnitSave;        
        event RegionalUnitSearchHandler RegionalUnitSearch;
        #endregion
    }
}

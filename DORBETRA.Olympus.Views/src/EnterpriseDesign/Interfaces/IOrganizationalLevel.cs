/*
 * Declares a view for organizational levels. It exposes read-only inputs such as name, description
 * and status flags, plus two settable filters, AllLevels and LevelBased. Two bind methods take
 * data to show, and four events carry requests, with handler types from the EnterpriseDesign
 * delegates namespace.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IOrganizationalLevel : IBaseView
    {
        #region Properties
        int Organizational_LevelID { get; }
        string Name { get; }
        string Description { get; }
        
        bool Active { get; }
        bool Current { get; }
        bool AllLevels { get; set; }
        int LevelBased { get; set; }
        int SelectedCompanies { get; }
        #endregion

        /// <summary>
        /// The parameter is typed as object, so the implementation decides what shape it accepts.
        /// </summary>
        void OrganizationalLevelListBind(object objGenericLevels);
        void OrganizationalLevelBindBased(Dictionary<string, string> objOrgLevels);
        #region Events
        event OrganizationalLevelSaveHandler OrganizationalLevelSave;
        event OrganizationalLevelGetListHandler OrganizationalLevelGetList;
        event UpdateHandler OrganizationalLevelUpdateStatus;
        event SwitchHandler OrganizationalLevelsRelationByStatus;
        #endregion
    }
}

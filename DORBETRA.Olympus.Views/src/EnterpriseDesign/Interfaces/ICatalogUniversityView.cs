/*
 * Defines the view contract for the universities catalog. It adds country and state selection,
 * city update flags and location paths to the usual name, acronym, filter and paging members. It
 * raises save, delete, search, page, existence and relation events, and receives universities,
 * countries, states and pages through its Bind methods.
 */
#region Directives
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface ICatalogUniversityView : IBaseView
    {
        #region Properties

        int UniversityId { get; set; }
        string UniversityName { get;  set; }
        string UniversityAcronym { get; set; }
        bool isPublic { get;  set; }
        /// <summary>
        /// Paging values are all read-write, so either side can set them.
        /// </summary>
        int MaxRowsByPage { get; set; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        string FilterUniversitySearch { get; set; }
        /// <summary>
        /// Non-nullable ints, so an unselected state or country must be signalled by a value the
        /// implementation chooses.
        /// </summary>
        int CurrentStateID { get; set; }
        int CurrentCountryID { get; set; }
        int CurrentPersonID { get; set; }
        /// <summary>
        /// Three independent flags, so more than one city update can be requested at once.
        /// </summary>
        bool UpdateBirthCity { get; set; }
        bool UpdateSchoolCity { get; set; }
        bool UpdateLocationCity { get; set; }
        /// <summary>
        /// Both location paths are plain strings, so their format is set by the implementation.
        /// </summary>
        string LocationPathIDs { get; set; }
        string CurrentLocationPath { get; set; }
        #endregion

        #region Methods

        void UniversitysBind(object data);
        void BindCountries(Dictionary<string, string> data);
        void BindStates(Dictionary<string, string> data);
        void BindPagesList(Dictionary<string, string> data);

        #endregion

        #region Delegates

        event UniversitySaveHandler SaveUniversity;
        event UniversityDelete DeleteUniversity;
        event UniversitySearchHandler SearchUniversity;
        event SearchUniversityByPage SearchByPage;
        event ExistUniversity UniversityExist;
        event UniversityExistRelationHandler ExistsRelation;
        event UniversityRelationByUpdateHandler UniversityUpdateRelation;

        #endregion
    }
}

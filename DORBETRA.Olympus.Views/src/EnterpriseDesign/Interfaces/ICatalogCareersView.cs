/*
 * Defines the view contract for the careers catalog. The view holds the current career's fields, a
 * search filter and paging state. It raises events to save, delete, search, page, check existence
 * and check or update relations, and receives the career list and the page list.
 */
#region Directives
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
#endregion

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface ICatalogCareersView : IBaseView
    {
        #region Properties

        int  CareerId { get; set; }
        string CareerName { get;  set; }
        bool isPublic { get;  set; }
        /// <summary>
        /// MaxRowsByPage, CurrentPage and TotalRows are all read-write, so both the view and the
        /// code handling its events can update paging state.
        /// </summary>
        int MaxRowsByPage { get; set; }
        int CurrentPage { get; set; }
        int TotalRows { get; set; }
        string FilterCareerSearch { get; set; }

        #endregion

        #region Methods

        void CareersBind(object data);
        /// <summary>
        /// Receives the page entries as string pairs, whose enumeration order Dictionary does not
        /// guarantee.
        /// </summary>
        void BindPagesList(Dictionary<string, string> data);

        #endregion

        #region Delegates

        event CareerSaveHandler SaveCareer;
        event CareerDelete DeleteCareer;
        event CareerSearchHandler SearchCareer;
        event SearchCareerByPage SearchByPage;
        event ExistCareer CareerExist;
        /// <summary>
        /// Relation checks and updates have their own events, separate from DeleteCareer and
        /// SaveCareer.
        /// </summary>
        event CareerExistRelationHandler ExistsRelation;
        event CareerRelationByUpdateHandler CareerUpdateRelation;
        #endregion
    }
}

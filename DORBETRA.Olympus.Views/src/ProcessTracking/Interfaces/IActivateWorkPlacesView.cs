#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;

#endregion

namespace DORBETRA.Olympus.Views.ProcessTracking.Interfaces
{
    /// <summary>
    /// View contract for activating work places for the current tracking.
    /// </summary>
    public interface IActivateWorkPlacesView : IBaseView
    {
        #region (Methods)

        /// <summary>
        /// bind the list of levels
        /// </summary>
        /// <param name="data">list of levels</param>
        void OrganizationalLevelsBind(Dictionary<String, String> data);

        /// <summary>
        /// bind the list of groups
        /// </summary>
        /// <param name="data">list of groups</param>
        void JobPositionsGroupsBind(Dictionary<String, String> data);

        /// <summary>
        /// bind the list of job positions
        /// </summary>
        /// <param name="data">list of job positions</param>
        void JobPositionsBind(Dictionary<String, String> data);

        /// <summary>
        /// Show the list of work places active for the current tracking
        /// </summary>
        /// <param name="data">list of work places</param>
        void WorkPlacesBind(Object data); 
        #endregion

        #region (Properties)

        /// <summary>
        /// ID of work place
        /// </summary>
        Int32 JobPositionID { get; }

        /// <summary>
        /// ID of administrative element
        /// </summary>
        Nullable<int> AdministrativeElementID { get; }

        /// <summary>
        /// ID of regional element
        /// </summary>
        Nullable<int> RegionalElementID { get; }

        /// <summary>
        /// ID of Organizational Level
        /// </summary>
        Nullable<int> OrganizationalLevelID { get; }

        /// <summary>
        /// ID of Group
        /// </summary>
        Nullable<int> JobPositionGroupID { get; }

        /// <summary>
        /// name of work place
        /// </summary>
        String JobPositionName { get; }

        /// <summary>
        /// filter work places; 1=active  2=inactive  3=all
        /// </summary>
        Int32 FilterWorkPlacesType { get; }

        /// <summary>
        /// filter work places generic or not generic
        /// </summary>
        Boolean FilterByGenerics {get;}

        /// <summary>
        /// filter administrative elements
        /// </summary>
        string AdministrativesElements { get; set; }

        /// <summary>
        /// filter regional elements
        /// </summary>
        string RegionalsElements { get; set; }

        /// <summary>
        /// list of work places to activate
        /// </summary>
        ArrayList WorkPlacesList { get;}

        #endregion

        #region (Events)

        /// <summary>
        /// event to filter generic work places
        /// </summary>
        event FilterGenericsHandler FilterGenerics;

        /// <summary>
        /// event when the page need to show job positions
        /// </summary>
        event SearchJobPositionsHandler SearchJobPositions;

        /// <summary>
        /// event to save work places
        /// </summary>
        event SaveWorkPlacesHandler SaveWorkPlaces;

        /// <summary>
        /// event to search work places
        /// </summary>
        event WorkPlacesSearchHandler SearchWorkPlaces;
        #endregion
    }
}

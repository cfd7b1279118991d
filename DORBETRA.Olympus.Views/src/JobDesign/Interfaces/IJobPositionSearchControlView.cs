/*
 * Declares the contract for a reusable job-position search control. It receives job positions as a
 * DataTable and receives levels, segments and page choices as string dictionaries. It exposes
 * search criteria, paging state, the current user and the current company as properties. Search
 * events tell a listener to load positions, one page of positions, levels or segments. All of
 * these events take no arguments, so a listener reads the criteria from the properties, and
 * results come back in through the bind methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Views.JobDesign.Interfaces
{
    public interface IJobPositionSearchControlView
    {
        void JobPositionsBind(DataTable data);

        void ddlSelectedPageJP_Bind(Dictionary<string, string> data);

        void OrganizationalsLevelsBind(Object data);

        void OrganizationalsLevelsBindForCombo(Dictionary<string, string> data);

        void BindSegmentList(Dictionary<string, string> data);

        /// <summary>
        /// IsPagePostBack can be set as well as read, so its value comes from whoever assigns it
        /// rather than being derived by the interface.
        /// </summary>
        bool IsPagePostBack
        {
            set;
            get;
        }

        bool ShowPsiPanel
        {
            get;
            set;
        }

        /// <summary>
        /// Used to activate compatibility between systems
        /// </summary>
        bool ForConsultancy
        {
            get;
            set;
        }
        
        /// <summary>
        /// used to know that the position is link to a tracking
        /// </summary>
        bool IsForTracking
        {
            get;
        }

        /// <summary>
        /// CurrentUser and CurrentCompany are typed by interfaces from SecurityManager.Security and
        /// can be replaced through their setters.
        /// </summary>
        IDorbetraIdentity CurrentUser
        {
            get;
            set;
        }

        ICompanyConfiguration CurrentCompany
        {
            get;
            set;
        }
        
        /// <summary>
        /// OrganizationalLevelID, AdministrativeElementID and SegmentID are nullable, so a consumer
        /// has to handle an unset criterion as null, not as zero.
        /// </summary>
        int? OrganizationalLevelID
        {
            get;
            set;
        }

        int? AdministrativeElementID
        {
            get;
            set;
        }

        string JobPositionName
        {
            get;
            set;
        }

        string JobPositionCode
        {
            get;
            set;
        }

        /// <summary>
        /// AdministrativesElements is write-only: values can be pushed into the control but not
        /// read back through this interface.
        /// </summary>
        string AdministrativesElements
        {
            set;
        }

        string FiltersJPSearched
        {
            get;
            set;
        }

        bool AllOrganizationalsLevels
        {
            get;
        }

        /// <summary>
        /// JobPositionType is a nullable bool, which gives three states: true, false or null.
        /// </summary>
        bool? JobPositionType
        {
            get;
            set;
        }

        bool UseForEmployees
        {
            get;
            set;
        }

        bool ShowAvailablePlaces
        {
            get;
            set;
        }
        
        /// <summary>
        /// CurrentPageJP and TotalRowsJP are both read-write, so paging state can be written after
        /// a page search and read back for the next request.
        /// </summary>
        int CurrentPageJP
        {
            get;
            set;
        }

        int TotalRowsJP
        {
            get;
            set;
        }

        int? SegmentID
        {
            get;
            set;
        }

        List<int> SelectedCompanies
        {
            get;
        }

        event JobPositionsSearchHandler SearchJobPositions;

        /// <summary>
        /// SearchJobPositions, SearchJobPositionsByPage and SearchSegment share one parameterless
        /// delegate type, so the same handler signature serves all three.
        /// </summary>
        event JobPositionsSearchHandler SearchJobPositionsByPage;
        
        event OrganizationalLevelSearchHandler SearchOrganizationalLevels;
        
        event JobPositionsSearchHandler SearchSegment;
    }
}

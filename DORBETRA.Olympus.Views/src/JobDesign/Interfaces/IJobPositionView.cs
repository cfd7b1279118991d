/*
 * Declares the contract for a job-position editing screen built on IBaseView. Bind methods take
 * levels, position details and a questionnaire as DataTables and segments as a dictionary.
 * Read-write properties carry the position, its profile and three profile strings. Most events
 * return data. SearchProfileInfo handlers take no argument and return a DataTable, and
 * SearchDataHandler handlers take an int and return one. ValidateHandler returns a bool for a
 * byCode flag, and VerifyData returns a bool for a company id. A listener therefore hands results
 * straight back to the raising screen.
 */
using System.Data;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.JobDesign.Delegates;

namespace DORBETRA.Olympus.Views.JobDesign.Interfaces
{
    public interface IJobPositionView : IBaseView
    {
        #region Métodos

        void BindOrganizationalLevels(DataTable data);

        void BindJobPositionInformation(DataTable data);

        void BindLifoQuestionnaire(DataTable data);

        void BindSegments(Dictionary<string, string> data);

        #endregion

        #region Propiedades

        int JobPositionID
        {
            get;
            set;
        }

        /// <summary>
        /// JobPositionTmpId is an id separate from JobPositionID. Both are settable, and nothing
        /// here keeps them related.
        /// </summary>
        int JobPositionTmpId
        {
            get;
            set;
        }

        int OrganizationalLevelID
        {
            get;
            set;
        }

        int JobPositionStatusID
        {
            get;
            set;
        }

        int ProfileID
        {
            get;
            set;
        }

        int? AdministrativeElementID
        {
            get;
            set;
        }

        string AdministrativeElements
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

        string JobPositionDescription
        {
            get;
            set;
        }

        /// <summary>
        /// The three String properties hold a profile or questionnaire as text; the interface sets
        /// no format, so writer and reader must agree on one.
        /// </summary>
        string StringPsychometryProfile
        {
            get;
            set;
        }

        string StringCompetencesProfile
        {
            get;
            set;
        }

        string StringCleaverQuestionnaire
        {
            get;
            set;
        }

        bool JobPositionGeneric
        {
            get;
            set;
        }

        /// <summary>
        /// UseAutomaticCode and AllLevels can only be read, so a consumer cannot set them through
        /// this interface.
        /// </summary>
        bool UseAutomaticCode
        {
            get;
        }

        bool AllLevels
        {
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

        int SelectedProfileCompanyId
        {
            get;
            set;
        }

        /// <summary>
        /// SegmentId is nullable, so a position may carry no segment.
        /// </summary>
        int? SegmentId
        {
            get;
            set;
        }
        #endregion

        #region Eventos
        
        /// <summary>
        /// When an event returns a value and has several subscribers, C# invokes every handler but
        /// returns only the last one's result. Each returning event below therefore gives its
        /// caller one subscriber's answer.
        /// </summary>
        event OrganizationalLevelSearchHandler SearchLevels;

        event SearchProfileInfo SearchPsiProfile;

        event SearchProfileInfo SearchTestsByPsiConfiguration;
        
        event SearchDataHandler SearchDescriptors;

        event SearchDataHandler SearchPsiVariables;

        event SearchProfileInfo SearchCleaverDescriptors;

        event SearchProfileInfo SearchCleaverPercentiles;

        event SearchProfileInfo SearchClassicProfiles;

        event SearchDataHandler SearchTestQuestionnaire;
                
        event SearchProfileInfo SearchCleaverAnalysis;

        event SearchProfileInfo SearchCompetencesProfile;

        event SearchProfileInfo SearchCompetencesType;

        event SearchProfileInfo SearchCompetencesDescriptors;

        event SearchDataHandler SearchCompetencesVariables;

        /// <summary>
        /// ValidateExistingPosition passes a bool and gets a bool back; with no subscriber the
        /// event is null, and raising it unchecked would throw.
        /// </summary>
        event ValidateHandler ValidateExistingPosition;

        event JobPositionsSearchHandler UpdateJobPosition;

        event SearchDataHandler GetPsyProfile;

        event SearchDataHandler GetDetailClassicProfile;

        event SearchDataHandler GetCompProfile;

        /// <summary>
        /// DeleteUpdProfileTmp reuses FiltersDeleteHandler, so its handler receives a single int id
        /// even though the delegate type is named for filters.
        /// </summary>
        event FiltersDeleteHandler DeleteUpdProfileTmp;

        event VerifyData VerifyCanEditProfileTmp;
        #endregion
    }
}

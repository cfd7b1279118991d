/*
 * Declares the contract for a comparative report screen that sets a candidate's selected job
 * position against another position. Properties carry the company, the person, the selected
 * position with its profile, level, test and scale values, and the compared position with its own
 * scales. Two XDocument members pass several person processes or compared positions at once. Bind
 * methods take three DataTables each for the single and comparative graphs, plus a dictionary of
 * positions to compare. Events request graph data, the position name, a Cleaver comparison and its
 * cleanup, competence calculation and scales to compare.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using System.Data;
using System.Xml.Linq;

namespace DORBETRA.Olympus.Views.PeopleSearch.Interfaces {
    public interface IComparativeReportView:IBaseView {

        #region Properties

        /// <summary>
        /// CompanyID.
        /// </summary>
        #region Company Properties
            int CompanyID { get; }
        #endregion
        /// <summary>
        /// Value and identifier of candidate.
        /// </summary>
        #region Person information
            int PersonID { get;set;}
            string PersonName { get; set;}
        #endregion

        /// <summary>
        /// Selected job position.
        /// </summary>
        #region Selected Job Position
            int SelectedJobPositionID { get; set; }
            /// <summary>
            /// On the selected side, profile, level, name, test code and configuration are
            /// settable, while the person process, exam, test id and three scales are read-only.
            /// </summary>
            int SelectedProfileID { get; set; }
            int SelectedLevelID { get; set; }
            string SelectedJobPositionName { get; set;}
            /// <summary>
            /// The three selected scales are read-only, while the three compared scales can be set,
            /// so only the comparison side's scales can be written from outside.
            /// </summary>
            int SelectedPersonProcessID { get;}
            int SelectedExamID { get; }
            int SelectedPruebaID { get; }
            string SelectedPruebaCode { get; set; }
            int SelectedBTAScale { get; }
            int SelectedTMNScale { get; }
            int SelectedGDNScale { get; }
            int SelectedConfigurationID { get; set; }
        #endregion

        /// <summary>
        /// Compared position
        /// </summary>
        #region compared position
            int CompareJobPositionID { get;set;}
            int CompareProfileID { get; set; }
            int CompareLevelID { get; set; }
            int CompareBTAScale { get;set;}
            int CompareTMNScale { get;set;}
            int CompareGDNScale { get;set;}
            int CompareConfigurationID{get;set;}
        #endregion

        /// <summary>
        /// These XDocument members deliver several ids in one XML document instead of single ints;
        /// the interface sets no element layout.
        /// </summary>
        XDocument PeopleProcessesID { get; }
        XDocument CompareJobPositionsID { get; }
        #endregion

        #region Methods

            /// <summary>
            /// Psicometric graph.
            /// </summary>
        	#region Graph Data
                void GraphDataBind(DataTable dtData, DataTable dtDataVariables, DataTable dtDataRanges);
            #endregion

            /// <summary>
            /// Comparative psicometric graph.
            /// </summary>
            #region Graph Data
                void ComparativeGraphDataBind(DataTable dtData, DataTable dtDataVariables, DataTable dtDataRanges);
            #endregion

            /// <summary>
            /// List graph Candidates.
            /// </summary>
            #region List of graph candidates.
                void JobPositionsToCompareBind(Dictionary<string, string> data);
            #endregion

        #endregion

        #region Events

        /// <summary>
        /// Job Position and Candidate information.
        /// </summary>
        #region Job Position And Candidate Information
            event SearchHandler SearchGraphData;
            /// <summary>
            /// These search events share the parameterless SearchHandler, so a listener gets no
            /// arguments and must read its inputs from the properties above.
            /// </summary>
            event SearchHandler SearchComparativeGraphData;
            event SearchHandler SearchSelectedJobPositionName;
        #endregion

        /// <summary>
        /// Cleaver Comparative.
        /// </summary>
        #region Cleaver Comparative
            event CompareCleaverHandler CompareCleaver;
            /// <summary>
            /// DeleteData's delegate takes no arguments, so its handler gets no id and has to rely
            /// on the view's state to know what to remove.
            /// </summary>
            event DeleteComparativeDataHandler DeleteData;
        #endregion

        /// <summary>
        /// Comparative Competences
        /// </summary>
        #region Comparative Competences
            event CalculateCompetencesHandler CalculateCompetences;
            /// <summary>
            /// CalculateCompetences passes its handler a single Boolean, while GetScalesToCompare
            /// passes nothing.
            /// </summary>
            event GetScalesToCompareHandler GetScalesToCompare;
        #endregion

        #endregion
    }
}

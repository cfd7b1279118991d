/*
 * Declares the contract for an interview-scheduling screen, extending IBaseView. It offers
 * read-only context values, the selected interviewer and competence, and a read-only group of
 * values gathered for saving a scheduled interview. Methods receive interviewer, competence,
 * candidate, agenda and header data in several shapes. Events report save, delete,
 * competence-update, agenda and interviewer-list requests. Only IdInterviewer, CompetenceID and
 * varCompetenceId can be set from outside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Olympus.Views.Interview.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.Interview.Interfaces {
    public interface ISet_Interview_SchedulesView :IBaseView  {

        #region Properties


        /// <summary>
        /// CompanyID,Persons.
        /// </summary>
        #region Common Properties
            int ProfileId { get;}
            int TypeCompetenceID { get;}
            /// <summary>
            /// PersonID and idCandidates are strings, while the other context identifiers are ints,
            /// so numeric use of them needs a parse.
            /// </summary>
            string PersonID { get;}
            int HistoryGroupID { get; }
            string idCandidates { get; }
        #endregion

        /// <summary>
        /// Values and control of ListBox Interviewers.
        /// </summary>
        #region Properties for Interviewers
            /// <summary>
            /// Interviewer we, receive for paremeter for the methods Save,Update and Delete.
            /// </summary>
            int IdInterviewer { get;set;}
        #endregion

        #region Porperties for Competences
            //Competence we, receive for paremeter for the methods Save,Update and Delete.
            int CompetenceID { get; set; }
        #endregion

        #region Parameters Save
            /// <summary>
            /// These eight members form the save parameters. All of them are read-only, so the
            /// values come from the screen and cannot be set through this interface.
            /// </summary>
            int candidateId { get; }
            int interviewerId { get; }
            string description { get; }
            DateTime dateCreate { get; }
            DateTime dateProgram { get; }
            int AssesmentGroupId { get; }
            bool bitInvalid { get; }
            bool bitActive { get; }
        #endregion

            /// <summary>
            /// varCompetenceId is a string member separate from the int CompetenceID, and nothing
            /// in the interface keeps the two in step.
            /// </summary>
            string varCompetenceId { get; set; }
            bool BitEvaluate { get; }
            DateTime DateRefresh { get; }        
        #endregion

        #region Methods

            #region Selects
                /// <summary>
                /// The bind methods take three input shapes: a string dictionary for the
                /// interviewer combo, DataTables for the interviewer list and the header data, and
                /// untyped objects for the rest.
                /// </summary>
                void GetInterviewersCombo(Dictionary<string,string> data);
                void CompetencesBindChart(Object data);
                void CompetencesBindAsc(Object data);
                void GetCandidateAssign(Object data);
                void GetInterviewersList(DataTable data);
                void GetCompetencesSetInterviwer(Object data);
                void GetCandidates(Object data);
                void GetAgendInterviewer(Object data);
                void GetHeaderDataInterview(DataTable data);
            #endregion
        #endregion

        #region Events
        /// <summary>
        /// Delegates where recibe parameters from events of forms.
        /// </summary>
            event Save_SetInterview Save_SetInterview;
            /// <summary>
            /// The event delegates come from Interview.Delegates; their handler parameters are set
            /// by those delegate types, not here.
            /// </summary>
            event Delete_SetInterview Delete_SetInterview;
            event Update_BoundCompetences Update_BoundCompetences;
            event GetAgend GetAgend;
            event Update_interviewersList Update_InterviewersList;
        
        #endregion
    }
}

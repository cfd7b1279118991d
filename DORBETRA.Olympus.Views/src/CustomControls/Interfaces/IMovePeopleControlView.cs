/*
 * Declares a control for moving people between processes. Read-only IDs name the person, company
 * and process. SearchProcesses, SearchProcessResources and SearchSegments request option lists
 * that return through the matching Bind methods, and MovePeople requests the move. Every event is
 * parameterless, so handlers must read the view's properties.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IMovePeopleControlView
    {
        int PersonID { get; }
        int CompanyID { get; }
        int ProcessID { get; }
        /// <summary>
        /// Nullable, so a value can be absent when no processing resource applies.
        /// </summary>
        Nullable<int> ProcessResourceID { get; }
        bool IsForConsultancy { get; set; }
        bool IsSelectedVacancy { get; }
        bool ShowPsychometrics { get; }
        bool ShowCompetences { get; }
        bool ChangeOnlyEvent { get; }
        /// <summary>
        /// The data describing the move, exchanged with the view as one string.
        /// </summary>
        string DataForMove { get; set; }

        Nullable<int> SegmentID { get; set; }

        void BindProcesses(Dictionary<string, string> data);
        void BindProcessingResources(Dictionary<string, string> data);

        void BindSegmentsList(Dictionary<string, string> data);

        event SaveHandler MovePeople;
        event SearchHandler SearchProcesses;
        event SearchHandler SearchProcessResources;

        event SearchHandler SearchSegments;
    }
}

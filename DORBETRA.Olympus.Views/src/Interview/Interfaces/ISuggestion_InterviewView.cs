/*
 * Declares the contract for a screen that edits interview suggestions for a model. Four read-write
 * properties carry the values being edited, two methods receive list data, and three events
 * request save, delete and list refresh.
 */
using System;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    public interface ISuggestion_InterviewView
    {
        #region properties
        int ModelID { get; set; }
        int SuggestionTypeID { get; set; }
        String Description { get; set; }
        int InterviewSuggestionID { get; set; }
        #endregion

        #region methods 
        void SuggestionTypeBind(Object data);
        void InterviewSuggestionsBind(Object data);

        #endregion

        event SaveSuggestionInterview SaveSuggeestionInterview;
        event DeleteSuggestionInterview DeleteSuggestionInterview;
        event UpdateListSuggestions UpdateListSuggestions;
    }
}

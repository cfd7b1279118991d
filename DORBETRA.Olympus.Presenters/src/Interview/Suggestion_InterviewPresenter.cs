/*
 * Manages the suggestion texts attached to an interview model: it binds the suggestion-type combo
 * and the suggestion list, and saves or deletes entries. Save, delete and refresh arrive as view
 * events. Each one ends by rereading the list, filtered by the view's current ModelID and
 * SuggestionTypeID. Initialize must be called to fill both controls on load, and it has no
 * postback check.
 */
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Presenters.Interview
{
    public class Suggestion_InterviewPresenter
    {
        private ISuggestion_InterviewView objIntView;
        private ModelInterview objIntModel;

        public Suggestion_InterviewPresenter(ISuggestion_InterviewView view)
        {
            objIntView = view;
            objIntModel = new ModelInterview();

            objIntView.SaveSuggeestionInterview += new SaveSuggestionInterview(SaveSuggestionInterview);
            objIntView.DeleteSuggestionInterview += new DeleteSuggestionInterview(DeleteSuggestionInterview);
            objIntView.UpdateListSuggestions += new UpdateListSuggestions(UpdateListSuggestions);
        }

        public void Initialize()
        {
            GetSuggestionType();
            GetSuggestionInterviewList();
        }

        private void GetSuggestionType()
        {
            objIntView.SuggestionTypeBind(objIntModel.GetTypeSuggestionCombo());
        }

        private void GetSuggestionInterviewList()
        {
            objIntView.InterviewSuggestionsBind(objIntModel.GetSuggestion_InterviewList(objIntView.ModelID, objIntView.SuggestionTypeID));
        }

        private void SaveSuggestionInterview()
        {
            // The id, model, type and description are all read from the view when the event fires.
            objIntModel.SaveSuggestion_Interview(objIntView.InterviewSuggestionID, objIntView.ModelID, objIntView.SuggestionTypeID, objIntView.Description);
            GetSuggestionInterviewList();
        }

        private void DeleteSuggestionInterview()
        {
            objIntModel.DeleteSuggestion_Interview(objIntView.InterviewSuggestionID);
            GetSuggestionInterviewList();
        }
        private void UpdateListSuggestions()
        {
            GetSuggestionInterviewList();
        }
    }
}

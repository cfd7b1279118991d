/*
 * Declares the delegate types that the interview view contracts use as event signatures. Most take
 * no arguments and return nothing, so any data a handler needs has to come from elsewhere, such as
 * the get properties on those contracts. The exceptions carry an int ID (the delete and list
 * question delegates), two strings (CentralQuestionActiveHandler), or return a DataTable (GetData
 * and GetDataInfo). Many delegates share the same parameterless void shape, yet each is a distinct
 * type, so a handler stored as one cannot be attached to an event of another without a conversion.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Interview.Delegates
{
    public delegate void CalculateInterviewResults();
    public delegate void Cancel_Interview();
    public delegate void CentralQuestionActiveHandler(string arguments, string actionType);
    public delegate void CurriculumHandler();
    public delegate void DeleteAdditionalQuestion(int questionID);
    public delegate void DeleteComplementaryQuestion(int questionID);
    public delegate void DeleteCon();
    public delegate void DeleteDomainRange();
    public delegate void DeleteEvidenceGrade();
    public delegate void DeleteExp();
    public delegate void DeleteFor();
    public delegate void DeleteKeyElement();
    public delegate void DeleteLog();
    public delegate void DeletePreviousInterview();
    public delegate void DeleteSuggestionInterview();
    public delegate void Delete_SetInterview();
    public delegate void GetAdicionalQuestion();
    public delegate void GetAdicionalQuestionsList();
    public delegate void GetAgend();
    public delegate void GetCentralQuestion();
    public delegate void GetComplementaryQuestion();
    /// <summary>
    /// GetData and GetDataInfo are the only delegates here that return a value; when several
    /// handlers are attached, invoking the delegate returns only the last handler's DataTable.
    /// </summary>
    public delegate DataTable GetData();
    public delegate DataTable GetDataInfo(int intData);
    public delegate void GetKeyElementsList();
    public delegate void GetListInterpretations();
    public delegate void GetOrganizationalLevels();
    public delegate void GetQuestionsCompetence();
    public delegate void GetSuggestionAplication();
    public delegate void GetSuggestionEvaluation();
    public delegate void GetSuggestionTraining();
    public delegate void InterviewHandler();
    /// <summary>
    /// ListAdditionalQuestion is keyed by a key element ID, while ListComplementaryQuestion is
    /// keyed by a central question ID, so the two cannot share an argument source.
    /// </summary>
    public delegate void ListAdditionalQuestion(int keyElementID);
    public delegate void ListComplementaryQuestion(int centralQuestionID);
    public delegate void SaveAdditionalQuestion();
    public delegate void SaveCentralQuestion();
    public delegate void SaveCompetence();
    public delegate void SaveComplementaryQuestion();
    public delegate void SaveCon();
    public delegate void SaveDescriptor();
    public delegate void SaveDomainRange();
    public delegate void SaveEvidenceGrade();
    public delegate void SaveExp();
    public delegate void SaveForm();
    public delegate void SaveInterpretationHandler();
    public delegate void SaveKeyElement();
    public delegate void SaveKeyElementbyCompetenceValue();
    public delegate void SaveLog();
    public delegate void SaveNotesByInterview();
    public delegate void SaveSeccionCaract();
    public delegate void SaveSuggestionInterview();
    public delegate void Save_InterviewX();
    public delegate void Save_SetInterview();
    public delegate void UpdateCentralQuestion();
    public delegate void UpdateCompetence();
    public delegate void UpdateDescriptor();
    public delegate void UpdateListSuggestions();
    public delegate void Update_BoundCompetences();
    public delegate void Update_interviewersList();
}

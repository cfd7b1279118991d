using System;
using System.Data;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    /// <summary>
    /// Propiedades para complementar preguntas de la entrevista interactiva
    /// </summary>
    public  interface IInterview_InteractiveView:IBaseView
    {
        /// <summary>
        /// Interviewer, candidate, model and interview IDs are read-only, while the competence, key
        /// element and evidence grade IDs are read-write. Seven Get methods hand data to the view,
        /// and five events let handlers load questions, save element values or notes, and cancel.
        /// </summary>
        int InterviewerId { get; }

        int CandidateId { get; }

        int ModelId { get; }

        int CompetenceId { get; set; }

        bool IsQuestionLarge { get; set; }

        bool bitEvaluated { get; }

        int keyElementId { get; set; }

        int EvidenceGradeId { get; set; }

        DateTime actualiza { get;}

        string Notes { get; }
        int InterviewId { get; }

        /// <summary>
        /// Five of these methods take object, while GetEvidenceGradeList and
        /// GetElementsBoundByCompetence take DataTable, so only those two are type-checked when
        /// compiled.
        /// </summary>
        void GetElementsByCompetence(object data);
        void GetCompetencesEvaluateList(Object data);
        void GetEvidenceGradeList(DataTable data);
        void GetQuestionCompetences(Object data);
        void GetAdicionalQuestions(Object data);
        void GetElementsBoundByCompetence(DataTable data);
        void GetNotesbyInterview(Object data);

        //Events
        event GetQuestionsCompetence GetQuestionsCompetence;
        event GetAdicionalQuestionsList GetAdicionalQuestionList;
        event SaveKeyElementbyCompetenceValue SaveKeyElementbyCompetenceValue;
        event  Cancel_Interview Cancel_Interview;
        event SaveNotesByInterview SaveNotesByInterview;
    }
}

using System.Data;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    /// <summary>
    /// Contract for the interview training process page. It joins competences, questions,
    /// suggestions, notes, conclusions and the candidate's CV.
    /// </summary>
    public interface IInterview_Training_Process : IBaseView
    {
        /// <summary>
        /// ID de la Entrevista
        /// </summary>
        int EntrevistaID{get;}
        /// <summary>
        /// ID del Modelo
        /// </summary>
        int ModeloID { get; set; }
        /// <summary>
        /// ID de la enlace del entrevistado
        /// </summary>
        int PersonaProcesoID { get; set; }
        /// <summary>
        /// ID del entrevistador
        /// </summary>
        int InterviewerID { get; set; }
        /// <summary>
        /// ID de la vacante
        /// </summary>
        int VacanteID { get; set; }
        /// <summary>
        /// ID de la competencia a evaluar
        /// </summary>
        int id_var_competence { get; }
        /// <summary>
        /// ID de la pregunta Central
        /// </summary>
        int id_central_Question { get; }
        /// <summary>
        /// ID del elemento clave
        /// </summary>
        int id_key_element { get; }
        /// <summary>
        /// ID de la evidencia
        /// </summary>
        int id_evidence_grade { get; set; }
        /// <summary>
        /// ID de la persona
        /// </summary>
        int PersonId { get; set; }
        /// <summary>
        /// Sets whether the question is shown in its large form.
        /// </summary>
        bool IsQuestionLarge { get; set; }
        /// <summary>
        /// Currículum de la persona
        /// </summary>
        byte[] Curriculum { get; set; }
        /// <summary>
        /// Notas de la entrevista
        /// </summary>
        string Notes { get; }
        /// <summary>
        /// Conclusiones de la entrevista
        /// </summary>
        string Conclussions { get; set; }
        /// <summary>
        /// Fortalezas de la entrevista
        /// </summary>
        string Strengths { get; set; }
        /// <summary>
        /// Oportunidades de mejora de la entrevista
        /// </summary>
        string Opportunities { get; set; }
        /// <summary>
        /// Nombre del archivo currículum
        /// </summary>
        string CurriculumFileName { set; get; }

        /// <summary>
        /// The list bind methods take object, so the concrete data type depends on the presenter.
        /// </summary>
        void GetCompetencesList(object data);
        void GetCentralQuestion(object data);
        void GetComplementaryQuestion(object data);
        void GetAdicionalQuestion(object data);
        void GetSuggestionTraining(object data);
        void GetSuggestionAplication(object data);
        void GetSuggestionEvaluation(object data);
        void GetElementsByCompetence(object data);
        void GetEvidenceGradeList(DataTable data);
        void GetQuestionCompetences(object data);
        void GetAdicionalQuestions(object data);
        void GetNotesbyInterview(object data);
        void GetElementsBoundByCompetence(DataTable data);
        void GetHeaderInfoByPersonProcess(DataTable data);

        /// <summary>
        /// Checks the interview information held in the given object.
        /// </summary>
        void VerifyInfoInterview(object obj);

        //Events
        event GetQuestionsCompetence GetQuestionsCompetence;
        event GetCentralQuestion GetCentralQuestionEvent;
        event SaveNotesByInterview SaveNotesByInterview;
        event SaveKeyElementbyCompetenceValue SaveKeyElementbyCompetenceValue;
        event Cancel_Interview Cancel_Interview;
        /// <summary>
        /// SaveComments reuses the SaveNotesByInterview delegate, so a handler cannot tell the two
        /// events apart by signature.
        /// </summary>
        event SaveNotesByInterview SaveComments;
        /// <summary>
        /// Both question events return a table for the given ID, so the page pulls the data
        /// synchronously.
        /// </summary>
        event GetDataInfo GetComplementaryQuestions;
        event GetDataInfo GetAdditionalQuestions;
    }
}

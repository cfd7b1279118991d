using System.Data;
using DORBETRA.Olympus.Views.Interview.Delegates;

namespace DORBETRA.Olympus.Views.Interview.Interfaces
{
    /// <summary>
    /// Propiedades para complementar preguntas
    /// </summary>
    public interface IInterview_CaptureView : IBaseView
    {
        /// <summary>
        /// Identificador del entrevistador.
        /// </summary>
        int InterviewerId { get; }
        /// <summary>
        /// Identificador de la persona candidata
        /// </summary>
        int CandidateId { get; }
        /// <summary>
        /// Identificador del grupo de evaluación
        /// </summary>
        int GroupEvaluationId { get; }
        /// <summary>
        /// Identificador del modelo
        /// </summary>
        int ModelId { get; }
        /// <summary>
        /// Identificador de la competencia
        /// </summary>
        int CompetenceId { get; }
        /// <summary> 
        /// Identificador del elemento clave
        /// </summary>
        int keyElementId { get; }
        /// <summary>
        /// Identificador de la evidencia
        /// </summary>
        int EvidenceGradeId { get; }
        /// <summary>
        /// ID de la Entrevista
        /// </summary>
        int Id_Interview { get; }
        /// <summary>
        /// Publica los datos de elementos relacionados por competencia
        /// </summary>
        /// <param name="data"></param>
        void GetElementsByCompetence(object data);
        /// <summary>
        /// Publica los resultados de la lista evidencia
        /// </summary>
        /// <param name="data"></param>
        void GetEvidenceGradeList(DataTable data);
        /// <summary>
        /// Publica los datos de desempeño de la evaluación
        /// </summary>
        /// <param name="data"></param>
        void GetElementsBoundByCompetence(DataTable data);

        //Events
        event SaveKeyElementbyCompetenceValue SaveKeyElementbyCompetenceValue;
        /// <summary>
        /// Raised when the interview is cancelled.
        /// </summary>
        event Cancel_Interview Cancel_Interview;
    }
}

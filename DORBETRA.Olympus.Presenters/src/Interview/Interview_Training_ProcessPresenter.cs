/*
 * Presenter for the interview screen. On the first request it loads the interview record,
 * competences, tips, key elements, evidence grades, notes, candidate header and curriculum into
 * the view. It also answers view events for questions, notes, key-element grading, cancellation
 * and comments. GetInterviewInfo must run first in Initialize because it copies the model,
 * interviewer, person-process, vacancy and person ids onto the view, and later loads read those
 * ids back. Every call reads the interview id and company from the view at call time.
 */
using System;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Presenters;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;

namespace DORBETRA.Olympus.Presenters.Interview
{
    public class Interview_Training_ProcessPresenter : BasePresenter
    {
        private bool blnPostBack;
        private IInterview_Training_Process objView;
        private ModelInterview objModel;

        public Interview_Training_ProcessPresenter(IInterview_Training_Process view, bool isPostBack)
            : base(view)
        {
            objView = view;
            blnPostBack = isPostBack;
            objModel = new ModelInterview();
            //Delegates        
            objView.GetCentralQuestionEvent += new GetCentralQuestion(GetCentralQuestionEvent);
            objView.GetQuestionsCompetence += new GetQuestionsCompetence(GetQuestionsCompetence);
            objView.SaveNotesByInterview += new SaveNotesByInterview(SaveNotesByInterview);
            objView.SaveKeyElementbyCompetenceValue += new SaveKeyElementbyCompetenceValue(SaveKeyElementbyCompetenceValue);
            objView.Cancel_Interview += new Cancel_Interview(Cancel_Interview);
            // Notes and comments share the SaveNotesByInterview delegate type but go to different
            // methods. Notes are stored one at a time and the list is reloaded; comments store
            // conclusions, strengths and opportunities together.
            objView.SaveComments += new SaveNotesByInterview(SaveInterviewComments);
            // These two handlers return the tables to the view, unlike GetComplementaryQuestion
            // and GetAdicionalQuestion, which push their results into view setters.
            objView.GetComplementaryQuestions += new Views.Interview.Delegates.GetDataInfo(GetComplementaryQuestionsTable);
            objView.GetAdditionalQuestions += new Views.Interview.Delegates.GetDataInfo(GetAdditionalQuestionsTable);
        }

        public void Initialize()
        {
            if (!blnPostBack)
            {
                // Order matters: the tip, evidence-grade, header and curriculum loads below read
                // the ModeloID and PersonaProcesoID that this call sets.
                GetInterviewInfo();
                GetCompetencesEvaluate();
                GetSuggestionTraining();
                GetSuggestionAplication();
                GetSuggestionEvaluation();
                GetElementsByCompetence();
                GetEvidenceGradeList();
                GetElementsBoundByCompetence();
                GetNotesbyInterview();
                GetHeaderInfoByCandidate();
                GetPersonCurriculum();
            }
        }

        /// <summary>
        /// Obtiene los comentarios referentes a la entrevista
        /// </summary>
        public void LoadComments()
        {
            LoadInterviewComments();
        }

        private void GetInterviewInfo()
        {
            DataTable dt = objModel.GetInterviewInformation(objView.EntrevistaID, objView.CurrentCompanyConfiguration.CompanyID);
            // With no row the view ids keep whatever values they had, and the following loads run
            // with those values.
            if (dt.Rows.Count > 0)
            {
                // Each id column must hold integer text; a null or non-numeric value makes
                // int.Parse throw and stops the whole load.
                objView.ModeloID = int.Parse(dt.Rows[0]["id_modelo"].ToString());
                objView.InterviewerID = int.Parse(dt.Rows[0]["id_entrevistador"].ToString());
                objView.PersonaProcesoID = int.Parse(dt.Rows[0]["id_persona_proceso"].ToString());
                objView.VacanteID = int.Parse(dt.Rows[0]["id_vacante"].ToString());
                objView.PersonId = int.Parse(dt.Rows[0]["id_persona"].ToString());
                // bit_activo is handed over as the raw cell object, which may be DBNull, and the
                // view decides how to treat it.
                objView.VerifyInfoInterview(dt.Rows[0]["bit_activo"]);
            }
        }

        private void GetCompetencesEvaluate()
        {
            // Competences and key elements use CompanyIdCalculate, while the interview record,
            // header and curriculum use CompanyID.
            objView.GetCompetencesList(objModel.GetCompetencesForInterview(objView.EntrevistaID, objView.CurrentCompanyConfiguration.CompanyIdCalculate));
        }

        /// <summary>
        /// Obtiene la información de las Sugerencias asociadas al modelo.
        /// </summary>
        public void GetSuggestionTraining()
        {
            // The three tip loads differ only in the TipType passed with the model id, and each
            // pushes its table to its own view method.
            DataTable dt = objModel.GetInterviewTipsByType(objView.ModeloID, (int)TipType.Training);
            objView.GetSuggestionTraining(dt);
        }

        /// <summary>
        /// Obtiene la información de las Sugerencias de aplicación asociadas al modelo.
        /// </summary>
        public void GetSuggestionAplication()
        {
            DataTable dt = objModel.GetInterviewTipsByType(objView.ModeloID, (int)TipType.Application);
            objView.GetSuggestionAplication(dt);
        }

        /// <summary>
        /// Obtiene la información de las Sugerencias para la evaluación asociadas al modelo.
        /// </summary>
        public void GetSuggestionEvaluation()
        {
            DataTable dt = objModel.GetInterviewTipsByType(objView.ModeloID, (int)TipType.Evaluation);
            objView.GetSuggestionEvaluation(dt);
        }

        public void GetElementsByCompetence()
        {
            DataTable dt = objModel.GetKeyElements(objView.EntrevistaID, objView.CurrentCompanyConfiguration.CompanyIdCalculate);
            objView.GetElementsByCompetence(dt);
        }

        public void GetEvidenceGradeList()
        {
            // Evidence grades are looked up per model, not per interview.
            DataTable dt = objModel.GetEvidenceLevel(objView.ModeloID);
            objView.GetEvidenceGradeList(dt);
        }

        public void GetElementsBoundByCompetence()
        {
            DataTable dt = objModel.GetElementsBoundByCompetence(objView.EntrevistaID);
            objView.GetElementsBoundByCompetence(dt);
        }

        public void GetNotesbyInterview()
        {
            DataTable dt = objModel.GetNotesByInterview(objView.EntrevistaID);
            objView.GetNotesbyInterview(dt);
        }

        public void GetHeaderInfoByCandidate()
        {
            // Header data also depends on the signed-in user's UserID, alongside the
            // person-process id set by GetInterviewInfo.
            DataTable dt = objModel.GetHeaderInformation(objView.PersonaProcesoID, objView.CurrentCompanyConfiguration.CompanyID, objView.CurrentIdentity.UserID);
            objView.GetHeaderInfoByPersonProcess(dt);
        }

        private void GetCentralQuestion()
        {
            // The view must set id_var_competence before raising the event, because the competence
            // id is read here together with the calculation company id and the interview id.
            objView.GetCentralQuestion(objModel.GetCentralQuestionByCompetence(objView.id_var_competence, objView.CurrentCompanyConfiguration.CompanyIdCalculate, objView.EntrevistaID));
        }

        private void GetComplementaryQuestion()
        {
            objView.GetComplementaryQuestion(objModel.GetComplementaryQuestions(objView.id_central_Question));
        }

        private void GetAdicionalQuestion()
        {
            objView.GetAdicionalQuestion(objModel.GetAdditionalQuestions(objView.id_key_element));
        }

        public void GetCentralQuestionEvent()
        {
            GetCentralQuestion();
        }

        public void GetComplementaryQuestionEvent()
        {
            GetComplementaryQuestion();
        }

        public void GetQuestionCompetences()
        {
            // IsQuestionLarge from the view is passed to the model together with the competence
            // id.
            DataTable dt = objModel.GetQuestionByCompetence(objView.id_var_competence, objView.IsQuestionLarge);
            objView.GetQuestionCompetences(dt);
        }

        public void GetAdicionalQuestions()
        {
            DataTable dt = objModel.GetAdditionalQuestionByCompetence(objView.id_var_competence);
            objView.GetAdicionalQuestions(dt);
        }

        public void GetQuestionsCompetence()
        {
            GetQuestionCompetences();
        }

        public void GetSuggestionTraningEvent()
        {
            GetSuggestionTraining();
        }

        public void GetSuggestionAplicationEvent()
        {
            GetSuggestionAplication();
        }

        public void GetSuggestionEvaluationEvent()
        {
            GetSuggestionEvaluation();
        }

        public void SaveNotesByInterview()
        {
            // The interviewer id comes from GetInterviewInfo. After the save the notes list is
            // reloaded, so the view shows the new note without a separate request.
            objModel.SaveNotesByInterview(objView.EntrevistaID, objView.Notes, objView.InterviewerID);
            GetNotesbyInterview();
        }

        public void SaveKeyElementbyCompetenceValue()
        {
            Entrevista_Competencia_ElementoClave entrevista_Competencia = new Entrevista_Competencia_ElementoClave();
            // The interview-competence id is taken from the view's id_var_competence, and the
            // grade from id_evidence_grade.
            entrevista_Competencia.id_entrevista_competencia = objView.id_var_competence;
            entrevista_Competencia.id_elemento_clave = objView.id_key_element;
            entrevista_Competencia.valor_grado_evidencia = objView.id_evidence_grade;
            // Each save marks the key element as evaluated and stamps it with the server's local
            // time from DateTime.Now.
            entrevista_Competencia.bit_evaluado = true;
            entrevista_Competencia.fecha_actualizadion = DateTime.Now;
            objModel.SaveKeyElementValueByCompetence(entrevista_Competencia);
        }

        /// <summary>
        /// Metodo para cancelar la entrevista y establecerla no activa
        /// </summary>
        public void Cancel_Interview()
        {
            // Cancels by interview id only; no view data is refreshed here.
            objModel.CancelInterview(objView.EntrevistaID);
        }

        /// <summary>
        /// Obtiene el curriculum de la persona y el nombre del archivo
        /// </summary>
        private void GetPersonCurriculum()
        {
            DataTable dt = objModel.GetPersonCurriculumForInterview(objView.PersonaProcesoID, objView.CurrentCompanyConfiguration.CompanyID);
            if (dt.Rows.Count > 0)
            {
                // Nothing is set on the view when there is no row or the curriculum cell is null.
                // A present curriculum must be a byte array, or the cast throws.
                if (!(dt.Rows[0]["curriculum"] == DBNull.Value))
                {
                    objView.Curriculum = (byte[])dt.Rows[0]["curriculum"];
                    // A missing file name is passed to the view as null while the curriculum bytes
                    // are still set.
                    if (dt.Rows[0]["nombre_archivo"] == DBNull.Value)
                        objView.CurriculumFileName = null;
                    else
                        objView.CurriculumFileName = (string)dt.Rows[0]["nombre_archivo"];
                }
            }
        }

        /// <summary>
        /// Obtiene los comentarios almacenados para la entrevista
        /// </summary>
        private void LoadInterviewComments()
        {
            DataTable dt = objModel.getInterviewComments(objView.EntrevistaID);

            // Only the first row is used; with no row the view's comment fields keep their current
            // values.
            if (dt.Rows.Count > 0)
            {
                objView.Conclussions = dt.Rows[0]["conclusiones"].ToString();
                objView.Opportunities = dt.Rows[0]["oportunidades"].ToString();
                objView.Strengths = dt.Rows[0]["fortalezas"].ToString();
            }
        }

        /// <summary>
        /// Almacena mediante sp los comentarios referentes a la entrevista
        /// </summary>
        private void SaveInterviewComments()
        {
            // The record holds only the interview id and the three text fields as the view holds
            // them at save time.
            Observaciones_Entrevista objObservaciones = new Observaciones_Entrevista();
            objObservaciones.Id_entrevista = objView.EntrevistaID;
            objObservaciones.conclusiones = objView.Conclussions;
            objObservaciones.fortalezas = objView.Strengths;
            objObservaciones.oportunidades = objView.Opportunities;

            objModel.SaveInterviewComments(objObservaciones);

        }

        private DataTable GetComplementaryQuestionsTable(int questionID)
        {
            return objModel.GetComplementaryQuestions(questionID);
        }

        private DataTable GetAdditionalQuestionsTable(int questionID)
        {
            return objModel.GetAdditionalQuestions(questionID);
        }

        /// <summary>
        /// Manda a ejecutar el método de cálculo de resultados por entrevista.
        /// </summary>
        public void CalculateInterviewResults()
        {
            // Uses the calculation company id and the vacancy id loaded by GetInterviewInfo, so it
            // needs that load to have set VacanteID and PersonaProcesoID.
            objModel.CalculateInterviewResults(objView.EntrevistaID, objView.PersonaProcesoID, 
                objView.CurrentCompanyConfiguration.CompanyIdCalculate, objView.VacanteID, true);
        }

    }
}

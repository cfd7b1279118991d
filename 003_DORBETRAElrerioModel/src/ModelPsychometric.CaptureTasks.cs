using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Question and answer reads of the capture pages' task sections (Terman, Abstracta, Lifo,
    /// Allport, Beta): each section's questions with the offered answers and the exam's saved one.
    /// </summary>
    public partial class ModelPsychometric : ModelBase
    {
        public DataTable GetQuestionsAnswersBySectionID(int languageID, long examID, int sectionID)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        public DataTable GetTermanQuestionsAnswersBySectionID(int languageID, long examID, int sectionID)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        public DataTable GetTermanQuestionsAnswersTask4BySectionID(int languageID, long examID, int sectionID)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        public DataTable GetTermanQuestionsAnswersTask10BySectionID(int languageID, long examID, int sectionID)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        public DataTable GetLifoQuestionsBySeccionID(int languageID, long examID, int sectionID)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        /// <summary>
        /// The section's questions and answers with the exam's saved one; sectionPosition is the
        /// page's position of the section and selects nothing more.
        /// </summary>
        public DataTable GetAbstractaQuestionsAnswersBySectionID(int languageID, long examID, int sectionID, int sectionPosition)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        public DataTable GetAbstractaQuestionsAnswersTask8_BySectionID(int languageID, long examID, int sectionID, int sectionPosition)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        public DataTable GetAbstractaQuestionsAnswersTask10_BySectionID(int languageID, long examID, int sectionID, int sectionPosition)
        {
            return SectionAnswers(languageID, examID, sectionID);
        }

        /// <summary>
        /// The questions of a questionnaire (demo questions left out), by section and position.
        /// </summary>
        public DataTable GetQuestionsLifoByQuestionarieID(int languageID, int questionarieID)
        {
            return GetQuestionsByQuestionarieID(languageID, questionarieID);
        }

        /// <summary>
        /// The answers the exam has saved for one section of the Allport test (questions read in
        /// language 1, where every question stands).
        /// </summary>
        public DataTable GetExamAnswerCapturedAllportSection1(long examID, int sectionID)
        {
            return SectionSavedAnswers(examID, sectionID);
        }

        public DataTable GetExamAnswerCapturedAllportSection2(long examID, int sectionID)
        {
            return SectionSavedAnswers(examID, sectionID);
        }

        private DataTable SectionSavedAnswers(long examID, int sectionID)
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext())
            {
                return (from a in ctx.Respuestas_examen_persona
                        join q in ctx.Preguntas_Prueba_View on a.id_preguntas_prueba equals q.id_preguntas_prueba
                        where a.id_examen_persona == examID && q.id_seccion_cuestionario == sectionID && q.id_idioma == 1
                        orderby q.posicionamiento
                        select new
                        {
                            a.id_examen_persona,
                            a.id_preguntas_prueba,
                            q.posicionamiento,
                            a.id_respuestas_prueba,
                            a.resp_mas,
                            a.resp_menos,
                            a.resp_alpha,
                            a.resp_seleccion,
                            a.resp_numero
                        }).ToList().AsDataTable();
            }
        }
    }
}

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
        /// The questions of a questionnaire (demo questions left out) with their offered answers.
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
            return GetExamAnswerCapturedMMPI(examID, sectionID, 1);
        }

        public DataTable GetExamAnswerCapturedAllportSection2(long examID, int sectionID)
        {
            return GetExamAnswerCapturedMMPI(examID, sectionID, 1);
        }
    }
}

/*
 * Carries write-only candidate, test, question and instruction text, read-write answer and
 * question counts, and QuestionAnswersBind for one answers table, but has no SectionName.
 */
using System;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsDoubleSelectionView : InteractiveBaseView
    {
        string CandidateName { set; }
        String TestNofX { set; }        
        String QuestionText { set; }
        String TestInstructions { set; }

        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }

        void QuestionAnswersBind(DataTable answers);
    }
}

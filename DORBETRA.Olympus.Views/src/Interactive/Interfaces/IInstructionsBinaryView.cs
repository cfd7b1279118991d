/*
 * Has the same shape as the binary-and-multiple instructions contract, plus SectionName and two
 * write-only labels, BinaryWordFalse and BinaryWordTrue; questions are bound through
 * QuestionsBind, and RedirectToExam moves on.
 */
using System;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsBinaryView : InteractiveBaseView
    {
        string CandidateName { set; }        
        string TestNofX { set; }
        string SectionName { set; }
        String TestInstructions { set; }
        String TimeToWork { set; }
        String SectionTitle { set; }
        String BinaryWordFalse { set; }
        String BinaryWordTrue { set; }

        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }

        void QuestionsBind(DataTable questions);
        void RedirectToExam();
    }
}

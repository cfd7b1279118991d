/*
 * Instructions contract with write-only candidate, section, instruction and title text, read-write
 * counts and SectionTimeMinutes, QuestionsBind and RedirectToExam; it omits TimeToWork.
 */
using System;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsForExamLetterSelection : InteractiveBaseView
    {
        string CandidateName { set; }
        String TestNofX { set; }
        string SectionName { set; }
        String TestInstructions { set; }
        String SectionTitle { set; }

        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }

        void QuestionsBind(DataTable questions);
        void RedirectToExam();
    }
}

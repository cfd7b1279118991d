/*
 * Instructions contract with write-only candidate, section, timing and title text, read-write
 * counts and SectionTimeMinutes, and QuestionsBind for one questions table; it declares no
 * RedirectToExam.
 */
using System;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsCompleteSeriesView : InteractiveBaseView
    {
        string CandidateName { set; }
        String TestNofX { set; }
        string SectionName { set; }
        String TestInstructions { set; }
        String TimeToWork { set; }
        String SectionTitle { set; }
        
        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }
        void QuestionsBind(DataTable questions);
    }
}

/*
 * QuestionsBind takes questions and series as two DataTable arguments in that order; the presenter
 * also writes candidate, section and timing text, sets counts and SectionTimeMinutes, and can call
 * RedirectToExam.
 */
using System;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsForExamSeriesView : InteractiveBaseView
    {
        string CandidateName { set; }
        String TestNofX { set; }        
        String TestInstructions { set; }
        string SectionName { set; }
        String TimeToWork { set; }

        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }

        void QuestionsBind(DataTable questions, DataTable series);
        void RedirectToExam();
    }
}

/*
 * Instructions contract in which the presenter writes candidate, test, timing and title text, sets
 * counts and SectionTimeMinutes, binds a questions DataTable, and calls RedirectToExam to move on.
 */
using System;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsBinaryAndMultipleView : InteractiveBaseView
    {
        string CandidateName { set; }
        string TestNofX { set; }
        String TestInstructions { set; }
        String TimeToWork { set; }
        String SectionTitle { set; }

        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }
        decimal SectionTimeMinutes { get; set; }

        void QuestionsBind(DataTable questions);
        void RedirectToExam();
    }
}

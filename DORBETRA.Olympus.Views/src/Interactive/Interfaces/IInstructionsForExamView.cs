/*
 * Declares the same members as the Allport instructions contract: write-only candidate, section,
 * question and instruction text, read-write counts, and QuestionAnswersBind for one answers table.
 */
using System;
using DORBETRA.Olympus.Views.Interactive.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsForExamView : InteractiveBaseView
    {
        string CandidateName { set; }
        String TestNofX { set; }
        string SectionName { set; }
        String QuestionText { set; }
        String TestInstructions { set; }

        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }

        void QuestionAnswersBind(DataTable answers);

    }
}

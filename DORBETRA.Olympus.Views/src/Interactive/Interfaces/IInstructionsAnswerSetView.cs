/*
 * Declares the same members as the Allport instructions contract: write-only candidate, section,
 * question and instruction text, read-write counts, and one answers table bound through
 * QuestionAnswersBind.
 */
using System;
using DORBETRA.Olympus.Views.Interactive.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsAnswerSetView : InteractiveBaseView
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

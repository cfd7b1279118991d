/*
 * Contract for an instructions page: the presenter writes candidate, section, question and
 * instruction text, sets answer and question counts, and binds one answers DataTable through
 * QuestionAnswersBind.
 */
using System;
using DORBETRA.Olympus.Views.Interactive.Delegates;
using System.Data;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsAllportExamView : InteractiveBaseView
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

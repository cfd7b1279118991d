/*
 * Receives pictures as a list of byte arrays and exposes ValidTopAnswerNumber and
 * RightAnswersValue as read-write strings; the presenter binds questions and calls RedirectToExam,
 * and the contract has no section time member.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IInstructionsForPicturesExamView : InteractiveBaseView
    {
        string CandidateName { set; }
        String TestNofX { set; }
        string SectionName { set; }
        String TestInstructions { set; }
        String TimeToWork { set; }
        String ValidTopAnswerNumber { get; set; }
        String RightAnswersValue { get; set; }
        
        List<byte[]> Pictures { set; }

        int MaxAnswers { get; set; }
        int NumberOfQuestions { get; set; }

        void QuestionsBind(DataTable questions);
        void RedirectToExam();
    }
}

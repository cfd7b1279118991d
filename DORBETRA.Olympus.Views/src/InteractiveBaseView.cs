/*
 * Declares shared state for interactive test screens: test, questionnaire, section and exam IDs,
 * test counters, identity and company configuration. It repeats several IBaseView members instead
 * of inheriting them. A class implementing both interfaces can satisfy each same-named member with
 * one implementation.
 */
using SecurityManager.Security;

namespace DORBETRA.Olympus.Views
{
    public interface InteractiveBaseView
    {
        int TestID { get; set; }
        int LanguageID { get; set; }

        string CultureName { get; set; }

        bool ViewIsPostBack { get; }
        int QuestionaryID { get; set; }

        /// <summary>
        /// The exam ID is a long here, while the other IDs are int.
        /// </summary>
        long ExamID { get; set; }

        int TestNumber { get; set; }
        
        int NumberOfTest { get; set; }

        int PersonProcessID { get; set; }

        int QuestionarieSectionID { get; set; }

        int QuestionarieSectionPosition { get; set; }

        bool InteractiveAutoOpenTask { get; set; }

        string KeyCode { get; set; }

        SecurityManager.Security.IDorbetraIdentity CurrentIdentity { get; set; }
        SecurityManager.Security.ICompanyConfiguration CurrentCompanyConfiguration { get; set; }
    }
}

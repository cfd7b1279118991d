/*
 * Declares a view that shows a test section's instructions through write-only labels. It holds the
 * section's limits and its duration, and offers RedirectToExam to move on.
 */
namespace DORBETRA.Olympus.Views.Interactive.Interfaces
{
    public interface IDisplayInstructionsForIABView : InteractiveBaseView
    {
		string CandidateName { set; }
		string TestNofX { set; }
		string SectionName { set; }
		string TestInstructions { set; }
		string TimeToWork { set; }
		string SectionTitle { set; }
		string NextSectionPage { get; set; }
		int MaxAnswers { get; set; }
		int NumberOfQuestions { get; set; }
		decimal SectionTimeMinutes { get; set; }

        void RedirectToExam();
    }
}

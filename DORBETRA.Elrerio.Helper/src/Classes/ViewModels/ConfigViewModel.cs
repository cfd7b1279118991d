/*
 * Holds configuration values for a settings form. Each one is a string, so even the day counts and
 * yes/no options arrive as text and must be parsed where they are used.
 */
namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class ConfigViewModel
    {
        public string ExpirationDays { get; set; }
        public string ReactiveDays { get; set; }

        public string AccountGenerateType { get; set; }
        public string ShowPolicyPrivacy { get; set; }
        public string ShowAddPersonInfo { get; set; }
        public string ProfileNextReview { get; set; }
        public string RequestEvidence { get; set; }
        public string RequireEvidence { get; set; }
    }
}

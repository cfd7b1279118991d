/*
 * Declares the members shared by every inheriting view: language and culture, post-back state,
 * current identity and company configuration, four read-only module flags and KeyCode.
 */
using SecurityManager.Security;

namespace DORBETRA.Olympus.Views
{
    public interface IBaseView
    {
        int LanguageID { get; set; }

        string CultureName { get; set; }

        bool ViewIsPostBack { get; }

        SecurityManager.Security.IDorbetraIdentity CurrentIdentity { get; set; }

        SecurityManager.Security.ICompanyConfiguration CurrentCompanyConfiguration { get; set; }


        bool ShowPsychometrics { get; }
        bool ShowCompetences { get; }
        bool ShowInterview { get; }
        bool ShowRequisition { get; }

        string KeyCode { get; set; }
    }
}

/*
 * Defines the view contract for the new-user mail template: the template text, a method that loads
 * template data and a save event.
 */
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IMailTemplateView : IBaseView
    {
        string Template_Nuevos_Usuarios { get; set; }
        void LoadTemplates(object dtData);
        event SaveNewCandidateHandler SaveTemplateCandidate;
    }
}

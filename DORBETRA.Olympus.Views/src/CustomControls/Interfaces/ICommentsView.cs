/*
 * Declares a comments view. ModuleID, SendEmail and the message are read-only inputs, ModuleName
 * and UserName are write-only outputs, and SaveComments signals a save.
 */
using DORBETRA.Olympus.Views.CustomControls.Delegates;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface ICommentsView : IBaseView
    {
        int ModuleID { get; }
        bool SendEmail { get; }
        string CommentsMessage { get; }

        string ModuleName { set; }
        string UserName { set; }

        event SaveHandler SaveComments;
    }
}

/*
 * Declares a property bag for sending a comment: user, module, mail flag and text, with no events
 * or bind methods.
 */
namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface ISendCommentsView
    {
        bool PageIsPostBack { get; }
        int UserID { get; set; }
        string UserName { get; set; }
        int IdModulo { get; set; }
        bool IsMail { get; set; }
        string Comment { get; set; }
    }
}

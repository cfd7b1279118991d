/*
 * Callback for fetching questions, flagging whether the first page is wanted.
 */
namespace DORBETRA.Olympus.Views.Interactive.Delegates
{
    public delegate void GetQuestionsHandler(bool isFisrtPage);
}

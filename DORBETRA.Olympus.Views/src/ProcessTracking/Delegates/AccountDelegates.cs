/*
 * Declares four parameterless delegates for account actions; only the password-change delegate
 * returns a value, a string.
 */
namespace DORBETRA.Olympus.Views.ProcessTracking.Delegates
{
    public delegate void LoginAccountHandler();
    public delegate string ChangePasswordAccountHandler();
    public delegate void SaveUserHandler();
    public delegate void SearchPersonalInformationUserHandler();
}

/*
 * Declares the contract for an account-settings screen, building on the shared members of
 * IBaseView. The view exposes login and password fields, plus read-only name and email fields. An
 * implementation raises three events: change password, save user and look up personal information.
 * The lookup result comes back through GetPersonalInformationBind as a DataTable.
 */
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;

namespace DORBETRA.Olympus.Views.Common
{
    public interface IAccount_SettingsView : IBaseView
    {

        string UserLogin { get; set; }
        string UserPassword { get; set; }
        string NewPassword { get; }
        string VerifyPassword { get; }
        string ActualPassword { get; set; }
        string ActualLogin {get;set;}
        bool ValidateDorbetra { get; set; }
        string PersonalIdentifier { get; }
        string FirstName { get; }
        string MiddleName { get; }
        string FirstLastName { get; }
        string SecondLastName { get; }
        string Email { get; }
        void GetPersonalInformationBind(DataTable data);

        event ChangePasswordAccountHandler ChangePassword;
        event SaveUserHandler SaveUser;
        event SearchPersonalInformationUserHandler GetPersonalInformationUser;
    }
}

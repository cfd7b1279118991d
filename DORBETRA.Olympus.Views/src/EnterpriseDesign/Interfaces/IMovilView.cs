/*
 * Defines the view contract for a mobile user's details: identifier, names, gender, email, a
 * nullable birthday and credentials, all get-only, with no methods or events.
 */
using System;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces
{
    public interface IMovilView : IBaseView
    {
        string ID_Personal { get; }
        string firstname { get;  }
        string secondname { get;  }
        string lastname { get; }
        string secondlastname { get; }
        string Gender { get; }
        string Email { get; }
        Nullable<DateTime> BirthdayDate { get; }
        string user { get; }
        string password { get; }
        
    }
}

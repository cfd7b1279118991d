/*
 * Pairs a user's numeric id with a user name for session handling.
 */
using System.Web;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class VM_SessionManager
    {
        public long Id_Usuario { get; set; }
        public string User_Name { get; set; }
    }
}

/*
 * Carries person, user, company and event ids together with a user name and an ExpireDays count.
 */
namespace DORBETRA.Elrerio.Model.WebServices
{
    public class LoginData    
    {
        public int IdPerson { get; set; }
        public int IdUser { get; set; }
        public int IdCompany { get; set; }
        public int IdEvent { get; set; }
        public int ExpireDays { get; set; }
        public string UserName { get; set; }
    }
}

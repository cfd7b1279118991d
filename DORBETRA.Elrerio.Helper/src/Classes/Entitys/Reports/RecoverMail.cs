using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Class to send email 
    /// </summary>
    public class RecoverMail
    {
        /// <summary>
        /// Url to change password.
        /// </summary>
        public string AccessUrl { get; set; }
        /// <summary>
        /// Key code to send
        /// </summary>
        public string KeyCode { get; set; }
        /// <summary>
        /// Message 
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Accounts of the user
        /// </summary>
        public List<RecoverMailUser> Accounts { get; set; }
    }
    /// <summary>
    /// Class to send email account info
    /// </summary>
    public class RecoverMailUser
    {
        /// <summary>
        /// Campignn id
        /// </summary>
        public int CompanyId { get; set; }
        /// <summary>
        /// User id
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// User name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Account
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// Password 
        /// </summary>
        public string Password { get; set; }
    }
}

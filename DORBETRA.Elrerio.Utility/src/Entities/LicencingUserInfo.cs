/*
 * A plain data holder for a user's role and license counts within a system, with no logic of its
 * own.
 */
namespace DORBETRA.Elrerio.Utility.Entities
{
    public class LicencingUserInfo
    {
        public string SystemName { get; set; }
        public string RolCode { get; set; }
        public string RolName { get; set; }
        public int RolId { get; set; }
        /// <summary>
        /// Purchased and remaining users are strings, while the active user count is an int.
        /// </summary>
        public string UsersPurchased { set; get; }
        public string UsersRemaining { set; get; }
        public int UsersActive { set; get; }
        public int EvAdquiridas { set; get; }
        public int EvDisponibles { set; get; }
        /// <summary>
        /// Constructor
        /// </summary>
        public LicencingUserInfo() { }
    }
}

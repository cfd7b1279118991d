/*
 * Describes a profile by its id and name, with the name of its organizational level.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class ProfileItem
    {
        public int ProfileId { get; set; }
        public string ProfileName { get; set; }
        public string OrganizationalLevel { get; set; }
    }
}

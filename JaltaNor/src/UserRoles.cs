/*
 * Models the UserRoles object of the reply, which the success sample carries as a single RoleItem
 * object rather than an array, so this class holds one role. RoleItem keeps its id, name and
 * description all as strings.
 */
namespace JaltaNor
{
    public class UserRoles
    {
        private RoleItem _RoleItem;

        public RoleItem RoleItem
        {
            get { return this._RoleItem; }
            set { this._RoleItem = value; }
        }


    }

    public class RoleItem
    {
        private string _RoleId;

        private string _Name;

        private string _Description;

        public string RoleId
        {
            get { return this._RoleId; }
            set { this._RoleId = value; }
        }

        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }
    }
}

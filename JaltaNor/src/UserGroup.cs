/*
 * Holds one entry of the reply's UserGroups array, one instance per element.
 */
namespace JaltaNor
{
    public class UserGroup
    {

        private string _ActiveDirectoryGroup;

        public string ActiveDirectoryGroup
        {
            get { return this._ActiveDirectoryGroup; }
            set { this._ActiveDirectoryGroup = value; }
        }
    }
}

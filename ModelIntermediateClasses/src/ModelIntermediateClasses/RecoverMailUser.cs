/*
 * Describes one account entry: CompanyId and UserId integers plus Name, Account and Password
 * strings, all set through compare-then-assign setters. The ids default to 0 and the strings to
 * null, so nothing marks an instance as incomplete.
 */
namespace ModelIntermediateClasses
{
    public class RecoverMailUser
    {
        #region Properties
        /// <summary>
        /// CompanyId and UserId are independent; the class holds both without checking that the two
        /// belong together.
        /// </summary>
        private int _CompanyId = 0;
        /// <summary>
        /// CompanyId
        /// </summary>
        public int CompanyId
        {
            get { return _CompanyId; }
            set {

                if (_CompanyId!=value) 
                { 
                    _CompanyId = value;
                } 

            }
        }

        private int _UserId = 0;
        /// <summary>
        /// UserId
        /// </summary>
        public int UserId
        {
            get { return _UserId; }
            set {

                if (_UserId!=value) 
                { 
                    _UserId = value;
                } 

            }
        }

        private string _Name = null;
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set {

                // String != compares contents, so an equal name from another instance does not
                // replace the stored reference.
                if (_Name!=value) 
                { 
                    _Name = value;
                } 

            }
        }

        private string _Account = null;
        /// <summary>
        /// Account
        /// </summary>
        public string Account
        {
            get { return _Account; }
            set {

                // Account is stored exactly as given, with no trimming, case change or format
                // check.
                if (_Account!=value) 
                { 
                    _Account = value;
                } 

            }
        }

        private string _Password = null;
        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get { return _Password; }
            set {

                // Password uses the same compare-then-assign setter as the other strings. Its text
                // is returned unchanged by the getter for as long as the object lives.
                if (_Password!=value) 
                { 
                    _Password = value;
                } 

            }
        }


        #endregion

    }
}

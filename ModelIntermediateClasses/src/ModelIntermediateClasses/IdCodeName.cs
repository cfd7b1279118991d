/*
 * Pairs an integer Id with two strings, Code and Name, each stored by a setter that assigns only
 * when the new value differs.
 */
namespace ModelIntermediateClasses
{
    public class IdCodeName
    {
        #region Properties

        /// <summary>
        /// Id defaults to 0 and both strings to null, so a new instance has no Code or Name until
        /// they are set.
        /// </summary>
        private int _Id = 0;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set {

                if (_Id!=value) 
                { 
                    _Id = value;
                } 

            }
        }

        private string _Code = null;
        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get { return _Code; }
            set {

                // String inequality compares text, so an equal string from another instance leaves
                // the stored reference as it is.
                if (_Code!=value) 
                { 
                    _Code = value;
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

                if (_Name!=value) 
                { 
                    _Name = value;
                } 

            }
        }


        #endregion

    }
}

/*
 * Holds three integer ids (IdComp, IdJP, IdTmp) and a Name, each behind a setter that stores only
 * when the new value differs. This IdComp is set independently of the IdComp on any
 * CompanyJobPosTemp whose JPs list holds the object, so the two values can disagree.
 */
namespace ModelIntermediateClasses
{
    public class JobPosTemp
    {
        #region Properties

        private int _IdComp = 0;
        /// <summary>
        /// IdComp
        /// </summary>
        public int IdComp
        {
            get { return _IdComp; }
            set {

                if (_IdComp!=value) 
                { 
                    _IdComp = value;
                } 

            }
        }

        private int _IdJP = 0;
        /// <summary>
        /// IdJP
        /// </summary>
        public int IdJP
        {
            get { return _IdJP; }
            set {

                if (_IdJP!=value) 
                { 
                    _IdJP = value;
                } 

            }
        }

        /// <summary>
        /// All three ids default to 0, so an instance with nothing set cannot be told apart from
        /// one whose ids were set to 0.
        /// </summary>
        private int _IdTmp = 0;
        /// <summary>
        /// IdTmp
        /// </summary>
        public int IdTmp
        {
            get { return _IdTmp; }
            set {

                if (_IdTmp!=value) 
                { 
                    _IdTmp = value;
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

/*
 * Carries an IdLev, an Id, a Name and a Selected flag, each held in its own backing field behind a
 * compare-then-assign setter. Selected starts false, so a new instance counts as unselected until
 * a caller sets it.
 */
namespace ModelIntermediateClasses
{
    public class JobPosByCompany
    {
        #region Properties

        /// <summary>
        /// IdLev and Id are independent ints, both defaulting to 0; nothing here ties one to the
        /// other.
        /// </summary>
        private int _IdLev = 0;
        /// <summary>
        /// IdLev
        /// </summary>
        public int IdLev
        {
            get { return _IdLev; }
            set {

                if (_IdLev!=value) 
                { 
                    _IdLev = value;
                } 

            }
        }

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

        private bool _Selected = false;
        /// <summary>
        /// Selected
        /// </summary>
        public bool Selected
        {
            get { return _Selected; }
            set {

                // The bool comparison only skips rewriting an equal value. Toggling true to false
                // and back leaves nothing else changed.
                if (_Selected!=value) 
                { 
                    _Selected = value;
                } 

            }
        }

        #endregion

    }
}

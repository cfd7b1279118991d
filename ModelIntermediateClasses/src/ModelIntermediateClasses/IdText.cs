/*
 * Pairs an integer Id with a Text string, which start as 0 and null until set.
 */
namespace ModelIntermediateClasses
{
    public class IdText
    {
        #region Properties

        private int _Id = 0;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set {

                // The value is stored only when it differs, which gives the same final state as
                // assigning it directly.
                if (_Id!=value) 
                { 
                    _Id = value;
                } 

            }
        }

        private string _Text = null;
        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set {

                if (_Text!=value) 
                { 
                    _Text = value;
                } 

            }
        }


        #endregion

    }
}

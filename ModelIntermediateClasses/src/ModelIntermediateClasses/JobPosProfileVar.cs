/*
 * Holds one numeric Value for an IdProfile and IdVar pair, plus three boolean flags, with setters
 * that assign directly.
 */
namespace ModelIntermediateClasses
{
    public class JobPosProfileVar
    {
        private int _IdProfile = 0;
        public int IdProfile
        {
            get { return _IdProfile; }
            set { _IdProfile = value; }
        }

        private int _IdVar = 0;
        public int IdVar
        {
            get { return _IdVar; }
            set { _IdVar = value; }
        }

        /// <summary>
        /// Value is a double, so fractions such as 0.1 are stored as the nearest binary value, not
        /// exactly. Comparing two such values with == can fail after arithmetic.
        /// </summary>
        private double _Value = 0;
        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        /// <summary>
        /// IsKey, IsExcl and IsBasic are separate flags, all false by default. The class accepts
        /// any combination of them, including all three set to true.
        /// </summary>
        private bool _IsKey = false;
        public bool IsKey
        {
            get { return _IsKey; }
            set { _IsKey = value; }
        }

        private bool _IsExcl = false;
        public bool IsExcl
        {
            get { return _IsExcl; }
            set { _IsExcl = value; }
        }

        private bool _IsBasic = false;
        public bool IsBasic
        {
            get { return _IsBasic; }
            set { _IsBasic = value; }
        }

    }
}

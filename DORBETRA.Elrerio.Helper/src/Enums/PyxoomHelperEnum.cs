namespace DORBETRA.Elrerio.Helper
{
    /// <summary>
    /// Codes the Helper's reports group interpretations by.
    /// </summary>
    public static class PyxoomHelperEnum
    {
        public static class Kostick
        {
            /// <summary>
            /// Category of a Kostick interpretation: C.G, A.O or R.
            /// </summary>
            public enum tipoint
            {
                None = 0,
                C_G = 1,
                A_O = 2,
                R = 3
            }
        }
    }
}

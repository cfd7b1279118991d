namespace DORBETRA.Elrerio.Helper.Enums
{
    /// <summary>
    /// Gender enum
    /// </summary>
    public enum GenderEnum
    {
        /// <summary>
        /// Mujer código 1
        /// </summary>
        Female = 1,
        /// <summary>
        /// Hombre código 2
        /// </summary>
        Male = 2
    }
}

namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Enum status account 
    /// </summary>
    public enum StatusAccountEnum
    {
        /// <summary>
        /// Plan inicial
        /// </summary>
        PI = 1,
        /// <summary>
        /// Contratado
        /// </summary>
        CT = 2,
        /// <summary>
        /// No Contratado
        /// </summary>
        NC = 3
    }
}

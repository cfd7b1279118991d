
namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Enums person status
    /// </summary>
    public enum PersonStatusEnum
    {
        /// <summary>
        /// Diagnostico
        /// </summary>
        DIA = 1,
        /// <summary>
        /// Contratado
        /// </summary>
        CON = 2,
        /// <summary>
        /// n;o desea continaor
        /// </summary>
        DES = 3,
        /// <summary>
        /// bolsa
        /// </summary>
        BOL = 4
    }

    /// <summary>
    /// Status of a selection process, open or closed. The values are stored codes, so do not
    /// renumber them.
    /// </summary>
    public enum ProcessStatusEnum
    {
        /// <summary>
        /// Abierto
        /// </summary>
        ABT = 1,
        /// <summary>
        /// Cerrado
        /// </summary>
        CER = 2
    }
}

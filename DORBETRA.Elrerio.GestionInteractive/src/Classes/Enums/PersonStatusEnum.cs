/*
 * Lists four person status codes numbered 1 to 4.
 */
#pragma warning restore 1591

namespace DORBETRA.Elrerio.GestionInteractive.Classes.Enums
{
    /// <summary>
    /// Status de Persona
    /// </summary>
    public enum PersonStatusEnum
    {
        DIA = 1,
        CON = 2,
        DES = 3,
        BOL = 4
    }
}
#pragma warning restore 1591


namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Person status
    /// </summary>
    public enum PersonStatusCode
    {
        /// <summary>
        /// Diagnóstico
        /// </summary>
        DIA=1,
        /// <summary>
        /// Continúa
        /// </summary>
        CON =2,
        /// <summary>
        /// No desea continuar
        /// </summary>
        DES =3,
        /// <summary>
        /// Guardado en base de datos
        /// </summary>
        BOL =4
    }
}

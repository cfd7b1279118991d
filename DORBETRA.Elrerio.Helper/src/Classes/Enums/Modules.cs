
namespace DORBETRA.Elrerio.Helper.Classes.Enums
{
    /// <summary>
    /// Module enum
    /// </summary>
    public enum Modules
    {
        /// <summary>
        /// PPsicometica
        /// </summary>
        PSI = 1,
        /// <summary>
        /// Modulo de competencias
        /// </summary>
        COMP = 2,
        /// <summary>
        /// Entrevistas
        /// </summary>
        ENT = 3,
        /// <summary>
        /// Requisiciones
        /// </summary>
        REQ = 4,
        /// <summary>
        /// Modulo de talento administrativo
        /// </summary>
        ADMTL = 5
    }
}

namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    /// <summary>
    /// Par de id de dos dimensiones
    /// </summary>
    public class IdId
    {
        /// <summary>
        /// Valor Id
        /// </summary>
        public int Id;
        /// <summary>
        /// Valor Id2
        /// </summary>
        public int Id2;
    }
}

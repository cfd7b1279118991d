namespace DORBETRA.Elrerio.GestionInteractive.Classes
{
    /// <summary>
    /// Clase que se usa para manejar los datos de entrada de la lista de respuetas para calcular valores
    /// </summary>
    public class IntDouble
    {
        /// <summary>
        /// Pair of an integer and a double used as input for calculations over answer lists.
        /// </summary>
        public int ValueInt;
        public double ValueDouble;
    }
}

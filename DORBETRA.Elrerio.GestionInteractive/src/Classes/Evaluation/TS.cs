namespace DORBETRA.Elrerio.GestionInteractive.Classes.Evaluation
{
    /// <summary>
    /// Series transfer record; field names are one letter to keep the payload short, so renaming
    /// breaks the client.
    /// </summary>
    public class TS
    {
        /// <summary>
        /// Documento id
        /// </summary>
        public long e;
        /// <summary>
        /// Siguiente serie
        /// </summary>
        public int s;
        /// <summary>
        /// Serie a expirar
        /// </summary>
        public int t;
    }
}

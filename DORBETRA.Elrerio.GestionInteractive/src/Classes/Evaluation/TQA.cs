namespace DORBETRA.Elrerio.GestionInteractive.Classes.Evaluation
{
    /// <summary>
    /// Tipo para transferir las respuestas
    /// </summary>
    public class TQA
    {
        /// <summary>
        /// Id del EXAMEN
        /// </summary>
        public long e;
        /// <summary>
        /// Id de la pregunta
        /// </summary>
        public int q;
        /// <summary>
        /// Id de la respuesta
        /// </summary>
        public int a;
        /// <summary>
        ///  Id del chars
        /// </summary> 
        public int? M;
        /// <summary>
        /// totalRespuesta
        /// </summary>
        public int? l;
        /// <summary>
        /// Cantidad
        /// </summary>
        public decimal? n;
        /// <summary>
        /// Indica si aparece pulsada la respuestas
        /// </summary>
        public int? s;
        /// <summary>
        /// Tiempo final
        /// </summary>
        public string v;
        /// <summary>
        /// Tiempo en segundos
        /// </summary>
        public int p;
    }
}

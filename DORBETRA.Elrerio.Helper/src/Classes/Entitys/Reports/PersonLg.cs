namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Person info about lenguage test
    /// </summary>
    public class PersonLg
    {
        /// <summary>
        /// Language
        /// </summary>
        public string idioma { get; set; }
        /// <summary>
        /// value of this
        /// </summary>
        public int? valor { get; set; }
        /// <summary>
        /// Evaluation type
        /// </summary>
        public string Evaluacion { get; set; }
        /// <summary>
        /// show porcentaje or Level dominio
        /// </summary>
        public bool EsPorcentaje { get; set; }
        /// <summary>
        /// Is native
        /// </summary>
        public bool EsNativo { get; set; }
        /// <summary>
        /// row of report
        /// </summary>
        public int row { get; set; }
    }
}

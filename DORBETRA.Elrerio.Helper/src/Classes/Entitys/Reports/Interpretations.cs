namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Interpretation in report
    /// </summary>
    public class Interpretations
    {
        /// <summary>
        /// Category of interpretetion
        /// </summary>
        public int? categoria { get; set; }
        /// <summary>
        /// Text of interpretation
        /// </summary>
        public string texto { get; set; }
        /// <summary>
        /// Tipo var of interpretacion
        /// </summary>
        public string tipo_var { get; set; }
        /// <summary>
        /// value of interpretation
        /// </summary>
        public decimal valor { get; set; }
        /// <summary>
        /// id of interpetacion
        /// </summary>
        public int id_interpretacion { get; set; }
        /// <summary>
        /// id texto
        /// </summary>
        public long? id_texto { get; set; }
        /// <summary>
        /// id texto idioma
        /// </summary>
        public long? id_texto_idioma { get; set; }
        /// <summary>
        /// range
        /// </summary>
        public int? rango { get; set; }
        /// <summary>
        /// id lifo interpretation
        /// </summary>
        public int id_lifo_interpretacion { get; set; }
        /// <summary>
        /// type, texto or interpretacion
        /// </summary>
        public string tipo { get; set; }
    }
}

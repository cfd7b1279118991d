namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Indicator for pdf reports, info Internal USE.
    /// </summary>
    public class IndicatorsGraphInt
    {
        /// <summary>
        /// Name of indicator.
        /// </summary>
        public string nombre { get; set; }
        /// <summary>
        /// Performance of person.
        /// </summary>
        public string rendimiento { get; set; }
        /// <summary>
        /// Date time answesed
        /// </summary>
        public string fecha_contestado { get; set; }
        /// <summary>
        /// The Coefitient of intelegence of person.
        /// </summary>
        public int? CI { get; set; }
        /// <summary>
        /// The eficiency of person.
        /// </summary>
        public double eficiencia { get; set; }
        /// <summary>
        /// The weigth of person.
        /// </summary>
        public decimal? peso { get; set; }
        /// <summary>
        /// The agressividad of person.
        /// </summary>
        public int? agresividad { get; set; }
        /// <summary>
        /// The receptividad of person.
        /// </summary>
        public int? receptividad { get; set; }
        /// <summary>
        /// The clasification of person.
        /// </summary>
        public string clasificacion { get; set; }
        /// <summary>
        /// Correct answers.
        /// </summary>
        public int? aciertos { get; set; }
        /// <summary>
        /// Wrong answers.
        /// </summary>
        public int? errores { get; set; }
        /// <summary>
        /// Adjust of exam
        /// </summary>
        public int? ajuste { get; set; }
    }
}

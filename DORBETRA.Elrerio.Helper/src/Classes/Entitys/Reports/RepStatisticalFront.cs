namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Cover data of the statistical report for one campaign.
    /// </summary>
    public class RepStatisticalFront
    {
        /// <summary>
        /// Nombre de la campaña
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Logo de la campaña
        /// </summary>
        public byte[] CompanyLogo { get; set; }
        /// <summary>
        /// Numero de Personas evaluadas
        /// </summary>
        public int PeopleCount { get; set; }
        /// <summary>
        /// Promedio general
        /// </summary>
        public decimal PeopleAverage { get; set; }
    }
}

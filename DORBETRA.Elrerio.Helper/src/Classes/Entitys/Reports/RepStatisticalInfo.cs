using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// Everything needed to render one statistical report: the cover, one graph entry per test and
    /// the frequency rows.
    /// </summary>
    public class RepStatisticalInfo
    {
        /// <summary>
        /// Frente del reporte
        /// </summary>
        public RepStatisticalFront Front { get; set; }
        /// <summary>
        /// lista de pruebas
        /// </summary>
        public List<RepStatisticalGraph> Graph { get; set; }
        /// <summary>
        /// Lista de frecuencias
        /// </summary>
        public List<RepStatisticalFrec> Frec { get; set; }
    }
}

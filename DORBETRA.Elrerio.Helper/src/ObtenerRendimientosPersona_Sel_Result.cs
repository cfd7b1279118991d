/*
 * Flat result shape giving, for one person process, three nullable performance values, each paired
 * with a color string.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class ObtenerRendimientosPersona_Sel_Result
    {
        public int id_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public Nullable<decimal> rendimientoCompetencia { get; set; }
        public string colorCompetencia { get; set; }
        /// <summary>
        /// This value is a double, while the competency and interview values are decimals.
        /// </summary>
        public Nullable<double> rendimientoPsicometria { get; set; }
        public string colorPsicometria { get; set; }
        public Nullable<decimal> rendimientoEntrevista { get; set; }
        public string colorEntrevista { get; set; }
    }
}

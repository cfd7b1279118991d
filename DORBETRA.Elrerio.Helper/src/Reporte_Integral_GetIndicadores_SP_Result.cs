/*
 * Carries an indicator row per name, with performance and answer date as text, CI as an int, and
 * efficiency and weight as doubles. All values except the name are optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Integral_GetIndicadores_SP_Result
    {
        [Key]
        public string nombre { get; set; }
        public string rendimiento { get; set; }
        public string fecha_contestado { get; set; }
        public Nullable<int> CI { get; set; }
        public Nullable<double> eficiencia { get; set; }
        public Nullable<double> peso { get; set; }
    }
}

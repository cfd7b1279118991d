/*
 * Temporary competency indicator for one user and persona_proceso. It holds nullable rendimiento
 * and excedente decimals, rgb, color and color id, a clasificacion, an optional perfil, a solidez
 * string and the last update time.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Temporal_Indicadores_Competencias
    {
        public int id_temporal_indicador { get; set; }
        public int id_usuario { get; set; }
        public int id_persona_proceso { get; set; }
        public Nullable<decimal> rendimiento { get; set; }
        public string rgb { get; set; }
        public Nullable<decimal> excedente { get; set; }
        public string color { get; set; }
        public string clasificacion { get; set; }
        public Nullable<int> id_color { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public Nullable<int> id_perfil { get; set; }
        public string solidez { get; set; }
    }
}

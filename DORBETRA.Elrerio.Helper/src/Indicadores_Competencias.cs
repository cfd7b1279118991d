/*
 * Competency scores for a process record: nullable decimal rendimiento, rendimientoBasico and
 * excedente, colour fields, an optional colour id, an update date and a solidez string.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Indicadores_Competencias
    {
        public int id_persona_proceso { get; set; }
        public Nullable<decimal> rendimiento { get; set; }
        public string rgb { get; set; }
        public Nullable<decimal> excedente { get; set; }
        public string color { get; set; }
        public string clasificacion { get; set; }
        /// <summary>
        /// id_color is stored next to the color and rgb strings, with nothing here keeping them
        /// consistent.
        /// </summary>
        public Nullable<int> id_color { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public string solidez { get; set; }
        public Nullable<decimal> rendimientoBasico { get; set; }
    
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}

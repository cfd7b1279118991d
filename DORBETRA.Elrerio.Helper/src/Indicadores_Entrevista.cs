/*
 * Interview totals for a process record: profile, person, cap, excess and performance totals as
 * nullable decimals, plus derived rendimiento and excedente, an update date and colour
 * classification strings.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Indicadores_Entrevista
    {
        public int id_persona_proceso { get; set; }
        /// <summary>
        /// Every total is nullable and stored as given; no formula linking these totals to
        /// rendimiento or excedente appears here.
        /// </summary>
        public Nullable<decimal> total_perfil { get; set; }
        public Nullable<decimal> total_persona { get; set; }
        public Nullable<decimal> total_tope { get; set; }
        public Nullable<decimal> total_excedente { get; set; }
        public Nullable<decimal> total_rendimiento { get; set; }
        public Nullable<decimal> rendimiento { get; set; }
        public Nullable<decimal> excedente { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public string nombre_rango_color { get; set; }
        public string clasificacion { get; set; }
        public string rgb { get; set; }
        public string color { get; set; }
    
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}

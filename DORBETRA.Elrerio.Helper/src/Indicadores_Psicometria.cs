/*
 * Psychometric scores for a process record, using double rather than decimal.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Indicadores_Psicometria
    {
        public int id_persona_proceso { get; set; }
        /// <summary>
        /// rendimiento is required while excedente is nullable, so an unset score reads as 0.
        /// </summary>
        public double rendimiento { get; set; }
        public Nullable<double> excedente { get; set; }
        public string clasificacion { get; set; }
        public string color { get; set; }
        public string rgb { get; set; }
        public System.DateTime fecha_registro { get; set; }
    
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}

/*
 * Scores for one exam of a person in a process, keyed by the long id_examen_persona and linked to
 * Examen_persona and Persona_Proceso.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Indicadores
    {
        public long id_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
        /// <summary>
        /// rendimiento and excedente are nullable decimals, and rgb, color and clasificacion are
        /// free strings with no format checked.
        /// </summary>
        public Nullable<decimal> rendimiento { get; set; }
        public string rgb { get; set; }
        public Nullable<decimal> excedente { get; set; }
        public string color { get; set; }
        public string clasificacion { get; set; }
        public Nullable<int> discrepancia { get; set; }
    
        public virtual Examen_persona Examen_persona { get; set; }
        public virtual Persona_Proceso Persona_Proceso { get; set; }
    }
}

/*
 * Stores the result figures for one Examen_persona within one Persona_Proceso: optional decimal
 * performance and surplus, colour text, a classification and an optional integer discrepancy, with
 * references to both parent objects.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Indicadores
    {
        public long id_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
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

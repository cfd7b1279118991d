/*
 * Holds one evaluation level, with its description and an optional language id, plus the
 * person-language records and history rows that use it.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Idioma_Evaluaciones
    {
        /// <summary>
        /// Both collections start as empty sets rather than null.
        /// </summary>
        public Idioma_Evaluaciones()
        {
            this.Historia_Idioma_Persona = new HashSet<Historia_Idioma_Persona>();
            this.Idioma_Persona = new HashSet<Idioma_Persona>();
        }
    
        public int id_evaluacion { get; set; }
        public string descripcion { get; set; }
        public Nullable<int> id_idioma { get; set; }
    
        public virtual ICollection<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
        public virtual ICollection<Idioma_Persona> Idioma_Persona { get; set; }
    }
}

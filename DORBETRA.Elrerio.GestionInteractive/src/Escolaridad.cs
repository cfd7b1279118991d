/*
 * A schooling level identified by two text keys, a string one and a nullable long one. Persons and
 * person history rows refer back to it.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Escolaridad
    {
        /// <summary>
        /// Starts both back-reference collections empty, so they are never null.
        /// </summary>
        public Escolaridad()
        {
            this.Historia_Persona = new HashSet<Historia_Persona>();
            this.Persona = new HashSet<Persona>();
        }
    
        public int id_escolaridad { get; set; }
        public string id_texto { get; set; }
        public Nullable<long> id_texto_esc { get; set; }
    
        public virtual Texto Texto { get; set; }
        public virtual ICollection<Historia_Persona> Historia_Persona { get; set; }
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

/*
 * Holds one row of the language catalogue: an id, name, code, optional text id and a flag for
 * whether the interface offers it. It also holds the person-language links and history rows that
 * point to it.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Idioma_Catalogo
    {
        /// <summary>
        /// Starts both collections as empty sets, so callers can add links without checking for
        /// null.
        /// </summary>
        public Idioma_Catalogo()
        {
            this.Historia_Idioma_Persona = new HashSet<Historia_Idioma_Persona>();
            this.Idioma_Persona = new HashSet<Idioma_Persona>();
        }
    
        public int id_idioma { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_texto { get; set; }
        public string codigo { get; set; }
        public bool seleccionableEnIU { get; set; }
    
        public virtual ICollection<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
        public virtual ICollection<Idioma_Persona> Idioma_Persona { get; set; }
    }
}

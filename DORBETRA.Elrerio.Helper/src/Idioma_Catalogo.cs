/*
 * Language catalogue entry with a name, code, optional text id and a flag for whether it can be
 * picked in the interface. It holds three collections that the constructor starts empty.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Idioma_Catalogo
    {
        public Idioma_Catalogo()
        {
            // Filled here so that code adding person languages, their snapshots or Texto_Movil
            // rows never meets a null collection on a new instance.
            this.Idioma_Persona = new HashSet<Idioma_Persona>();
            this.Historia_Idioma_Persona = new HashSet<Historia_Idioma_Persona>();
            this.Texto_Movil = new HashSet<Texto_Movil>();
        }
    
        public int id_idioma { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_texto { get; set; }
        public string codigo { get; set; }
        /// <summary>
        /// Plain bool, so a new entry is not selectable until it is set to true.
        /// </summary>
        public bool seleccionableEnIU { get; set; }
    
        public virtual ICollection<Idioma_Persona> Idioma_Persona { get; set; }
        public virtual ICollection<Historia_Idioma_Persona> Historia_Idioma_Persona { get; set; }
        public virtual ICollection<Texto_Movil> Texto_Movil { get; set; }
    }
}

/*
 * Represents a nationality with a text id and the people linked to it. The collection starts
 * empty.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Nacionalidad
    {
        public Nacionalidad()
        {
            this.Persona = new HashSet<Persona>();
        }
    
        public int Id_Nacionalidad { get; set; }
        public long id_texto_nacionalidad { get; set; }
    
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

/*
 * Data class pairing Id_Nacionalidad with a long text id, plus the Persona rows that point to it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System.Collections.Generic;
    
    public partial class Nacionalidad
    {
        public Nacionalidad()
        {
            this.Persona = new HashSet<Persona>();
        }
    
        public int Id_Nacionalidad { get; set; }
        /// <summary>
        /// This id is a long, while the key is an int.
        /// </summary>
        public long id_texto_nacionalidad { get; set; }
    
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

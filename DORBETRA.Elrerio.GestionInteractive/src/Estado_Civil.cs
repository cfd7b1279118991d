/*
 * A marital status lookup that points to a text description, with back-references from persons and
 * person history rows.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Estado_Civil
    {
        public Estado_Civil()
        {
            this.Historia_Persona = new HashSet<Historia_Persona>();
            this.Persona = new HashSet<Persona>();
        }
    
        public int id_estado_civil { get; set; }
        /// <summary>
        /// Unlike the nullable text ids on the other lookups, this text key is required.
        /// </summary>
        public long id_texto_descripcion { get; set; }
    
        public virtual ICollection<Historia_Persona> Historia_Persona { get; set; }
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

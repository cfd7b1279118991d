/*
 * Notice type catalog with a name and a code. It is linked many-to-many with Usuario, whose
 * Tipo_Aviso collection is the other side.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Aviso
    {
        public Tipo_Aviso()
        {
            this.Usuario = new HashSet<Usuario>();
        }
    
        public int id_tipo_aviso { get; set; }
        public string nombre_tipo_aviso { get; set; }
        public string codigo { get; set; }
    
        public virtual ICollection<Usuario> Usuario { get; set; }
    }
}

/*
 * Interview advice category that owns a set of Consejos_Entrevista. The constructor starts that
 * set empty, so entries can be added without a null check.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Consejo_Entrevista
    {
        public Tipo_Consejo_Entrevista()
        {
            this.Consejos_Entrevista = new HashSet<Consejos_Entrevista>();
        }
    
        public int id_tipo_consejo { get; set; }
        public string tipo_consejo { get; set; }
    
        public virtual ICollection<Consejos_Entrevista> Consejos_Entrevista { get; set; }
    }
}

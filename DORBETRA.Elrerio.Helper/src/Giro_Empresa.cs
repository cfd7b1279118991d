/*
 * Holds an integer id, an optional text id and a set of Parametros objects. The constructor starts
 * that set empty, so a new instance never has a null collection.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Giro_Empresa
    {
        public Giro_Empresa()
        {
            this.Parametros = new HashSet<Parametros>();
        }
    
        public int id_giro { get; set; }
        public Nullable<int> id_texto_nombre { get; set; }
    
        public virtual ICollection<Parametros> Parametros { get; set; }
    }
}

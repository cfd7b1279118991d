/*
 * Data class for a Pais row: name, clave and an optional long text id, with its Estado rows.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Pais
    {
        public Pais()
        {
            this.Estado = new HashSet<Estado>();
        }
    
        public int id_pais { get; set; }
        public string nombre { get; set; }
        public string clave { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual ICollection<Estado> Estado { get; set; }
    }
}

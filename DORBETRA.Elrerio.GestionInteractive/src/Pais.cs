/*
 * Represents a country with a name, a key and an optional text id. The Estado collection starts
 * empty so states can be attached to a new instance.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Pais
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

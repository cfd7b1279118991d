/*
 * A state within a country, with a name, a key and an optional text id. It owns collections of its
 * cities and universities.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Estado
    {
        /// <summary>
        /// Starts the city and university collections empty, so callers can add to them directly.
        /// </summary>
        public Estado()
        {
            this.Ciudad = new HashSet<Ciudad>();
            this.Universidades = new HashSet<Universidades>();
        }
    
        public int id_estado { get; set; }
        public int id_pais { get; set; }
        public string nombre { get; set; }
        public string clave { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual ICollection<Ciudad> Ciudad { get; set; }
        public virtual Pais Pais { get; set; }
        public virtual ICollection<Universidades> Universidades { get; set; }
    }
}

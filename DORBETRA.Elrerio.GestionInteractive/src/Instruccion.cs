/*
 * Ties an instruction id to a text through a long id, and gathers the PreguntaConfig entries that
 * reference it.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System.Collections.Generic;
    
    public class Instruccion
    {
        /// <summary>
        /// PreguntaConfig starts as an empty set.
        /// </summary>
        public Instruccion()
        {
            this.PreguntaConfig = new HashSet<PreguntaConfig>();
        }
    
        public int id_instruccion { get; set; }
        public long id_texto { get; set; }
    
        public virtual Texto Texto { get; set; }
        public virtual ICollection<PreguntaConfig> PreguntaConfig { get; set; }
    }
}

/*
 * Instruction entry linked to a Texto by a long id_texto, with a PreguntaConfig set that the
 * constructor starts empty.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System.Collections.Generic;
    
    public partial class Instruccion
    {
        public Instruccion()
        {
            this.PreguntaConfig = new HashSet<PreguntaConfig>();
        }
    
        public int id_instruccion { get; set; }
        public long id_texto { get; set; }
    
        public virtual ICollection<PreguntaConfig> PreguntaConfig { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

/*
 * Entity with an int id, a codigo and a descripcion, one optional Baremo_Equivalente_Beta and two
 * navigation collections.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Baremo_Equivalente
    {
        public Baremo_Equivalente()
        {
            // Both collections start as empty HashSets, so callers can add items without checking
            // for null.
            this.Baremo_Equivalente_Nivel = new HashSet<Baremo_Equivalente_Nivel>();
            this.Baremo_Equivamente_Baremo = new HashSet<Baremo_Equivamente_Baremo>();
        }
    
        public int id_baremo_equivalente { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
    
        public virtual Baremo_Equivalente_Beta Baremo_Equivalente_Beta { get; set; }
        public virtual ICollection<Baremo_Equivalente_Nivel> Baremo_Equivalente_Nivel { get; set; }
        public virtual ICollection<Baremo_Equivamente_Baremo> Baremo_Equivamente_Baremo { get; set; }
    }
}

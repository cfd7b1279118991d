/*
 * Link row pairing an id_baremo_equivalente with an id_baremo; only the first side has a
 * navigation property.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Baremo_Equivamente_Baremo
    {
        public int id_baremo_equivalente { get; set; }
        public int id_baremo { get; set; }
    
        public virtual Baremo_Equivalente Baremo_Equivalente { get; set; }
    }
}

/*
 * Entity that shares its key id_baremo_equivalente with one Baremo_Equivalente; useBeta1 may be
 * null.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Baremo_Equivalente_Beta
    {
        public int id_baremo_equivalente { get; set; }
        public Nullable<bool> useBeta1 { get; set; }
    
        public virtual Baremo_Equivalente Baremo_Equivalente { get; set; }
    }
}

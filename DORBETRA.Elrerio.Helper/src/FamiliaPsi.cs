/*
 * Entity row tying a family to a test, a position and an optional text, with navigation to those
 * rows and to its FamiliaPsi_VarPsi entries.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class FamiliaPsi
    {
        public FamiliaPsi()
        {
            // The collection starts empty so callers can add entries without a null check.
            this.FamiliaPsi_VarPsi = new HashSet<FamiliaPsi_VarPsi>();
        }
    
        public short id_familia { get; set; }
        public int id_prueba { get; set; }
        public short posicion { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Prueba Prueba { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual ICollection<FamiliaPsi_VarPsi> FamiliaPsi_VarPsi { get; set; }
    }
}

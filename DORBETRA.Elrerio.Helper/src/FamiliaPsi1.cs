/*
 * Flat row of family, test and optional text ids, with no navigation properties.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class FamiliaPsi1
    {
        public short id_familia { get; set; }
        public short id_prueba { get; set; }
        public Nullable<int> id_texto { get; set; }
    }
}

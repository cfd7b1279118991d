/*
 * Holds a total and five section counts, SeccionA to SeccionE, all nullable, under a long id.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Discrepancia
    {
        public long id_discrepancia { get; set; }
        public Nullable<int> total { get; set; }
        public Nullable<int> SeccionA { get; set; }
        public Nullable<int> SeccionB { get; set; }
        public Nullable<int> SeccionC { get; set; }
        public Nullable<int> SeccionD { get; set; }
        public Nullable<int> SeccionE { get; set; }
    }
}

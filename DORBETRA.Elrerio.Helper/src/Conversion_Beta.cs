/*
 * Maps a range, given by nullable lower and upper bounds, to a nullable valor_betaI value.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Conversion_Beta
    {
        public int id_Conversion_Beta { get; set; }
        public Nullable<int> rango_inf { get; set; }
        public Nullable<int> rango_sup { get; set; }
        public Nullable<int> valor_betaI { get; set; }
    }
}

/*
 * Ties up to three optional variable ids to an optional int text id, with no references to related
 * objects.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public class Interpretaciones_Valores
    {
        public int id_interpretacion { get; set; }
        public Nullable<int> id_var1 { get; set; }
        public Nullable<int> id_var2 { get; set; }
        public Nullable<int> id_var3 { get; set; }
        public Nullable<int> id_texto { get; set; }
    }
}

/*
 * A named range for a test, with nullable decimal bounds, a rango_psi number and a position. There
 * is an id_prueba key but no Prueba reference, and a null bound has to be handled by the caller.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Rangos_Prueba
    {
        public int id_rango_prueba { get; set; }
        public int id_prueba { get; set; }
        public Nullable<int> rango_psi { get; set; }
        public Nullable<decimal> rango_inf { get; set; }
        public Nullable<decimal> rango_sup { get; set; }
        public string nombre { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Texto Texto { get; set; }
    }
}

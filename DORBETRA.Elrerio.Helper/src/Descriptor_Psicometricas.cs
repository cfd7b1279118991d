/*
 * Gives the descriptor for one range of a psychometric variable, with an optional Texto link.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Descriptor_Psicometricas
    {
        public int id_var_psicometrica { get; set; }
        public int rango { get; set; }
        public string descriptor { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

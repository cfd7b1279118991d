/*
 * Pairs a psychometric variable and an integer zone with interpretation text, stored both inline
 * and as an optional text id with its Texto reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public class Interpretaciones_Perfil_Cleaver
    {
        public int id_var_psicometrica { get; set; }
        public int zona { get; set; }
        public string interpretacion { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

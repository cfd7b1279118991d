/*
 * Sets the decimal value a profile has for one psychometric variable, with a nullable key flag.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Detalle_Psicometria
    {
        public int id_perfil { get; set; }
        public int id_var_psicometria { get; set; }
        public decimal valor { get; set; }
        public Nullable<bool> clave { get; set; }
    
        public virtual Perfil Perfil { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

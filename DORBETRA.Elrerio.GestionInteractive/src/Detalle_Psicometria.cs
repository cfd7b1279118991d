namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Detalle_Psicometria
    {
        public int id_perfil { get; set; }
        public int id_var_psicometria { get; set; }
        /// <summary>
        /// Decimal, the same type as valor in Detalle_Competencias.
        /// </summary>
        public decimal valor { get; set; }
        public Nullable<bool> clave { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

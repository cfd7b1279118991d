namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Detalle_Competencias
    {
        public int id_perfil { get; set; }
        public int id_var_competencia { get; set; }
        public decimal valor { get; set; }
        /// <summary>
        /// Clave and excluyente are nullable while basica is not, so only basica always has a
        /// value.
        /// </summary>
        public Nullable<bool> clave { get; set; }
        public Nullable<bool> excluyente { get; set; }
        public bool basica { get; set; }
    
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}

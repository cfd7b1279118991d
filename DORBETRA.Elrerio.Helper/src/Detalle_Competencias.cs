/*
 * Sets the decimal value a profile requires for one competence, with nullable key and excluding
 * flags and a non-nullable basica flag.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Detalle_Competencias
    {
        public int id_perfil { get; set; }
        public int id_var_competencia { get; set; }
        public decimal valor { get; set; }
        public Nullable<bool> clave { get; set; }
        public Nullable<bool> excluyente { get; set; }
        public bool basica { get; set; }
    
        public virtual Perfil Perfil { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}

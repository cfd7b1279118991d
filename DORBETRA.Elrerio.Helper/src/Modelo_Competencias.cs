/*
 * Data class joining a Modelo to a Var_Competencias by id_modelo and id_var_competencia. It
 * carries nullable active, central and order values, plus the per-level rows below it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Modelo_Competencias
    {
        public Modelo_Competencias()
        {
            // Starts the level collection empty rather than null.
            this.Modelo_Competencias_Nivel = new HashSet<Modelo_Competencias_Nivel>();
        }
    
        public int id_modelo { get; set; }
        public int id_var_competencia { get; set; }
        public Nullable<bool> bit_activa { get; set; }
        public Nullable<bool> bit_central { get; set; }
        public Nullable<int> orden { get; set; }
    
        public virtual Modelo Modelo { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual ICollection<Modelo_Competencias_Nivel> Modelo_Competencias_Nivel { get; set; }
    }
}

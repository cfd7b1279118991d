/*
 * Links a model to a competency variable through a composite key. It holds optional active and
 * central flags and an ordering number.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Modelo_Competencias
    {
        public int id_modelo { get; set; }
        public int id_var_competencia { get; set; }
        public Nullable<bool> bit_activa { get; set; }
        public Nullable<bool> bit_central { get; set; }
        public Nullable<int> orden { get; set; }
    
        public virtual Modelo Modelo { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}

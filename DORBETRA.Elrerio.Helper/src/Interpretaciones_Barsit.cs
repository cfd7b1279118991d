/*
 * Has no id field of its own, so id_var_psicometrica and rango together pick the text, which may
 * be null.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Interpretaciones_Barsit
    {
        public int id_var_psicometrica { get; set; }
        public int rango { get; set; }
        public Nullable<int> id_texto { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

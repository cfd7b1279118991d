/*
 * Maps a psychometric variable and an optional numeric range to a required int text id, with two
 * extra range values kept as strings.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public class Interpretaciones_PPV
    {
        public int id_interpretacion { get; set; }
        public int id_var_psicometrica { get; set; }
        public Nullable<int> rango { get; set; }
        public int id_texto { get; set; }
        public string rango_A { get; set; }
        public string rango_R { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

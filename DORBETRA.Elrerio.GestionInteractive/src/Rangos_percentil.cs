/*
 * Maps a percentile span to a rango for a test, optionally per variable and scale. percentile_inf
 * is required but percentil_sup may be null, so a row with 90 and null has no upper limit and a
 * lookup must treat null as unbounded.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Rangos_percentil
    {
        public int id_rangos_percentil { get; set; }
        public int id_prueba { get; set; }
        public int percentil_inf { get; set; }
        public Nullable<int> percentil_sup { get; set; }
        public Nullable<int> rango { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<long> id_texto_codigo { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public Nullable<int> id_baremo { get; set; }
    
        public virtual Prueba Prueba { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

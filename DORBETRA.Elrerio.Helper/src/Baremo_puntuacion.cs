/*
 * Entity with nullable int fields puntuacion_inf, puntuacion_sup and percentil, plus optional
 * id_baremo and id_var_psicometrica links; it has no logic.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Baremo_puntuacion
    {
        public int id_baremo_puntuacion { get; set; }
        public Nullable<int> id_baremo { get; set; }
        public Nullable<int> puntuacion_inf { get; set; }
        public Nullable<int> puntuacion_sup { get; set; }
        public Nullable<int> percentil { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
    
        public virtual Baremo Baremo { get; set; }
    }
}

/*
 * Maps a percentile span of a test to a rango and to two text ids. A row can be narrowed to one
 * psychometric variable and one baremo.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Rangos_percentil
    {
        [Key]
        public int id_rangos_percentil { get; set; }
        public int id_prueba { get; set; }
        /// <summary>
        /// percentil_inf is required while percentil_sup may be null, which leaves the span open at
        /// the top. id_var_psicometrica and id_baremo may be null too.
        /// </summary>
        public int percentil_inf { get; set; }
        public Nullable<int> percentil_sup { get; set; }
        public Nullable<int> rango { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<long> id_texto_codigo { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public Nullable<int> id_baremo { get; set; }

        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Prueba Prueba { get; set; }
        public virtual Texto Texto { get; set; }
   }
}

/*
 * Ties an answer of a test to a psychometric variable and a baremo, with optional plus and minus
 * values and a second answer id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Respuesta_Variable_MMPI
    {
        [Key]
        public int id_respuestas_prueba { get; set; }
        public int id_var_psicometrica { get; set; }
        public Nullable<int> valor_mas { get; set; }
        public Nullable<int> valor_menos { get; set; }
        public int id_baremo { get; set; }
        /// <summary>
        /// There is one Respuestas_prueba reference and no second reference for
        /// id_respuestas_prueba2.
        /// </summary>
        public int? id_respuestas_prueba2 { get; set; }

        public virtual Respuestas_prueba Respuestas_prueba { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// Score this answer option gives to a psychometric variable.
    /// </summary>
    public class Respuestas_valores
    {
        [Key]
        public int id_respuestas_valores { get; set; }
        public Nullable<int> id_respuestas_prueba { get; set; }
        /// <summary>
        /// Values for the more and less choices, both nullable.
        /// </summary>
        public Nullable<int> valor_mas { get; set; }
        public Nullable<int> valor_menos { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        //Si la pregunta es alpha, solo se va a utilizar este valor y los campos (valor_mas, valor_menos)estarán en null. 
        //De tipo Seleccion: Este valor denotará la respuesta dada
        public string resp_alpha { get; set; }
        /// <summary>
        /// Expected answers for selection and numeric questions; null when unused.
        /// </summary>
        public Nullable<int> resp_seleccion { get; set; }
        public Nullable<decimal> resp_numero { get; set; }

        public virtual Respuestas_prueba Respuestas_prueba { get; set; }
    }
}

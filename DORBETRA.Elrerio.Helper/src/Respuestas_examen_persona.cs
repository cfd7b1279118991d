/*
 * Stores one answer a person gave in an exam, by exam, question and answer ids, keyed by a long
 * id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Respuestas_examen_persona
    {
        [Key]
        public long id_Respuestas_examen_persona { get; set; }
        public long id_examen_persona { get; set; }
        public int id_preguntas_prueba { get; set; }
        public int id_respuestas_prueba { get; set; }
        /// <summary>
        /// Only ids and answer values are kept, with no references to other records. The nullable
        /// fields hold plus, minus, text, selection and numeric answers.
        /// </summary>
        public Nullable<int> resp_mas { get; set; }
        public Nullable<int> resp_menos { get; set; }
        public string resp_alpha { get; set; }
        public Nullable<int> resp_seleccion { get; set; }
        public Nullable<decimal> resp_numero { get; set; }
    }
}

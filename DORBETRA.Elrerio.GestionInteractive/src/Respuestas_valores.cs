/*
 * Value row for an answer option, holding optional mas and menos values and a psychometric
 * variable id. Its alpha, selection and numeric fields mirror those in Respuestas_examen_persona.
 * The answer id is nullable, so a row can exist without an answer link.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Respuestas_valores
    {
        public int id_respuestas_valores { get; set; }
        public Nullable<int> id_respuestas_prueba { get; set; }
        public Nullable<int> valor_mas { get; set; }
        public Nullable<int> valor_menos { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public string resp_alpha { get; set; }
        public Nullable<int> resp_seleccion { get; set; }
        public Nullable<decimal> resp_numero { get; set; }
    
        public virtual Respuestas_prueba Respuestas_prueba { get; set; }
    }
}

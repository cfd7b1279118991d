/*
 * Records one answer given in an examen_persona, keyed by question id and answer id. The record
 * and exam ids are long. The content is spread over nullable mas, menos, selection and numeric
 * fields plus resp_alpha.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Respuestas_examen_persona
    {
        public long id_Respuestas_examen_persona { get; set; }
        public long id_examen_persona { get; set; }
        public int id_preguntas_prueba { get; set; }
        public int id_respuestas_prueba { get; set; }
        public Nullable<int> resp_mas { get; set; }
        public Nullable<int> resp_menos { get; set; }
        public string resp_alpha { get; set; }
        public Nullable<int> resp_seleccion { get; set; }
        public Nullable<decimal> resp_numero { get; set; }
    }
}

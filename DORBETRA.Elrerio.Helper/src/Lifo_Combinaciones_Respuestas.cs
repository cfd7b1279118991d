/*
 * Names a combination of up to three optional answer ids and links it to a calculation type
 * through a required int id.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public class Lifo_Combinaciones_Respuestas
    {
        public int id_combinacion { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_respuesta_1 { get; set; }
        public Nullable<int> id_respuesta_2 { get; set; }
        public Nullable<int> id_respuesta_3 { get; set; }
        public int id_tipo_calculo { get; set; }
    }
}

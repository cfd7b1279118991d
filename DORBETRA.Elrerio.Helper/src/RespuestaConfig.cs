/*
 * Sets a supported character and a pulsar flag for one answer of a test, keyed by the answer's id.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class RespuestaConfig
    {
        [Key]
        public int id_respuesta_prueba { get; set; }
        public int id_caracter_soportado { get; set; }
        public bool pulsar { get; set; }

        public virtual Respuestas_prueba Respuestas_prueba { get; set; }
        public virtual CaracterSoportado CaracterSoportado { get; set; }
    }
}

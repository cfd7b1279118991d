/*
 * Links an answer of a prueba to a supported character by their ids, with a pulsar flag. Both
 * related objects are exposed as virtual properties.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class RespuestaConfig
    {
        public int id_respuesta_prueba { get; set; }
        public int id_caracter_soportado { get; set; }
        public bool pulsar { get; set; }
    
        public virtual CaracterSoportado CaracterSoportado { get; set; }
        public virtual Respuestas_prueba Respuestas_prueba { get; set; }
    }
}

/*
 * Stores a person's name parts and birth date as byte arrays, linked by id_persona to a person and
 * keyed by its own id.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class PersonaEncriptada
    {
        public int id_personaEncriptada { get; set; }
        public int id_persona { get; set; }
        public byte[] primer_nombre { get; set; }
        public byte[] apellido_paterno { get; set; }
        public byte[] apellido_materno { get; set; }
        public byte[] fecha_nacimiento { get; set; }
    }
}

/*
 * Holds a user's login, password, email address and active flag, tied to a person and to one of
 * that person's processes.
 */
namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class InfoMailAccess
    {
        public int id_usuario { get; set; }
        public int id_persona { get; set; }
        public string login { get; set; }
        public string password { get; set; }
        public string correo_electronico { get; set; }
        public bool bit_activo { get; set; }
        public int id_persona_proceso { get; set; }
    }
}

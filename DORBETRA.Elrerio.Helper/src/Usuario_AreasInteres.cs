/*
 * Stores a user's interest area ids together in one string.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Usuario_AreasInteres
    {
        public int id_usuario { get; set; }
        public string areas_interesids { get; set; }
    }
    
}

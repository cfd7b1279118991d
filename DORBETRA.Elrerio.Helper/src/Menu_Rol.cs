/*
 * Data class pairing id_rol with id_menu and an orden value, with a virtual reference back to
 * Menu.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Menu_Rol
    {
        public int id_rol { get; set; }
        public int id_menu { get; set; }
        public int orden { get; set; }
    
        public virtual Menu Menu { get; set; }
    }
}

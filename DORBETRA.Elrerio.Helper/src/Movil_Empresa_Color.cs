/*
 * Data class holding one color_base string for an id_empresa, with a virtual Empresa reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Movil_Empresa_Color
    {
        public int id_movil_empresa_color { get; set; }
        public int id_empresa { get; set; }
        public string color_base { get; set; }
    
        public virtual Empresa Empresa { get; set; }
    }
}

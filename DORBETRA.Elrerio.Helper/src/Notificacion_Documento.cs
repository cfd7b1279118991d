/*
 * Data class linking id_notificacion to id_usuario with an integer estatus and a virtual Usuario
 * reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Notificacion_Documento
    {
        public int id_notificacion { get; set; }
        public int id_usuario { get; set; }
        public int estatus { get; set; }
    
        public virtual Usuario Usuario { get; set; }
    }
}

/*
 * Links a user to a document column number, with navigations to the Usuario and to the
 * Columna_Usuario_Documentos row.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class usuario_columna_usuario_documentos
    {
        public int id_usuario_columna_documentos { get; set; }
        public int id_usuario { get; set; }
        public int columna_usuario { get; set; }
    
        public virtual Columna_Usuario_Documentos Columna_Usuario_Documentos { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}

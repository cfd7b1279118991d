using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// The template file of a linked document (Documento_Vinculado), for download.
    /// </summary>
    public partial class ModelTracking : ModelBase
    {
        /// <summary>
        /// The document's template bytes, null when it has none.
        /// </summary>
        public byte[] GetDocumentFile(int documentID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var template = context.Documento_Vinculado.Where(d => d.id_documento_vinculado == documentID).Select(d => d.plantilla).FirstOrDefault();
                return template == null ? null : template.ToArray();
            }
        }

        /// <summary>
        /// The file name of the document's template.
        /// </summary>
        public string GetDocumentName(int documentID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.Documento_Vinculado.Where(d => d.id_documento_vinculado == documentID).Select(d => d.nombre_plantilla).FirstOrDefault();
            }
        }
    }
}

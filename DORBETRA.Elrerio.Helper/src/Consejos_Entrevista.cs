/*
 * Stores one interview tip text for a model, classified by a tip type, with references to both the
 * Modelo and the Tipo_Consejo_Entrevista.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Consejos_Entrevista
    {
        public int id_consejo_entrevista { get; set; }
        public int id_modelo { get; set; }
        public int id_tipo_consejo { get; set; }
        public string descripcion { get; set; }
    
        public virtual Modelo Modelo { get; set; }
        public virtual Tipo_Consejo_Entrevista Tipo_Consejo_Entrevista { get; set; }
    }
}

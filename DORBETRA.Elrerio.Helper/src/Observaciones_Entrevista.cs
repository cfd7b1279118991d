/*
 * Data class holding four free-text fields for one Entrevista, identified by Id_entrevista and
 * linked by a virtual reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Observaciones_Entrevista
    {
        public int Id_entrevista { get; set; }
        public string fortalezas { get; set; }
        public string oportunidades { get; set; }
        public string conclusiones { get; set; }
        public string recomendaciones { get; set; }
    
        public virtual Entrevista Entrevista { get; set; }
    }
}

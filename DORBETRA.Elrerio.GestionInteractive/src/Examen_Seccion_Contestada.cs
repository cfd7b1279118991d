/*
 * Records one answered questionnaire section inside a person's exam, with the seconds spent on it.
 * Each foreign-key id sits beside its matching navigation property.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Examen_Seccion_Contestada
    {
        public long id_examen_seccion_contestada { get; set; }
        public long id_examen_persona { get; set; }
        public int id_seccion_cuestionario { get; set; }
        public int id_prueba { get; set; }
        public int tiempo_utilizado_segundos { get; set; }
    
        public virtual Examen_persona Examen_persona { get; set; }
        public virtual Seccion_Cuestionario Seccion_Cuestionario { get; set; }
    }
}

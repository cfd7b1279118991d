using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// Rango en el que se requiere desarrollo de las competencias por nivel organizacional
    /// </summary>
    public class Recomendacion_Desarrollo_Nivel_Organizacional
    {
        /// <summary>
        /// The key is id_recomendacion alone, so only one competency and level row fits per
        /// recommendation.
        /// </summary>
        [Key]
        public int id_recomendacion { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        /// <summary>
        /// Development level that triggers the recommendation for this competency at this
        /// organisational level.
        /// </summary>
        public int id_nivel_desarrollo { get; set; }

        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Recomendacion_Desarrollo Recomendacion_Desarrollo { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
    }
}

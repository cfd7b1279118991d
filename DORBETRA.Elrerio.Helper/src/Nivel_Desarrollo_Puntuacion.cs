/*
 * Data class with three decimal bounds (rango_perfil, gap_inf and gap_sup) for one
 * Nivel_Desarrollo, plus its virtual reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Nivel_Desarrollo_Puntuacion
    {
        public int id_puntuacion { get; set; }
        public int id_nivel_desarrollo { get; set; }
        public decimal rango_perfil { get; set; }
        /// <summary>
        /// gap_inf and gap_sup are plain decimals with no ordering enforced here, so gap_inf may
        /// exceed gap_sup.
        /// </summary>
        public decimal gap_inf { get; set; }
        public decimal gap_sup { get; set; }
    
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
    }
}

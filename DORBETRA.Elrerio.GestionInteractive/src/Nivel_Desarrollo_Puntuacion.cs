/*
 * Holds one scoring row for a development level, storing a profile range value and lower and upper
 * gap bounds as decimals.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Nivel_Desarrollo_Puntuacion
    {
        public int id_puntuacion { get; set; }
        public int id_nivel_desarrollo { get; set; }
        public decimal rango_perfil { get; set; }
        public decimal gap_inf { get; set; }
        public decimal gap_sup { get; set; }
    
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
    }
}

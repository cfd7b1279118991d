/*
 * Scratch row holding a percentile and a percentage for one user and perfil, both stored as
 * doubles.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Temporal_Cleaver_Resultados_Examen
    {
        public long id_temporal_resultado { get; set; }
        public int id_usuario { get; set; }
        public int id_perfil { get; set; }
        public double percentil_valor { get; set; }
        public double porcentaje_valor { get; set; }
    }
}

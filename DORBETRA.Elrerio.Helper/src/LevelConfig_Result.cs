/*
 * Carries a company id, a competency configuration id and an organizational level id, with no
 * references.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class LevelConfig_Result
    {
        public int id_empresa { get; set; }
        public int id_configuracion_comp { get; set; }
        public int id_nivel_organizacional { get; set; }
    }
}

/*
 * Holds a person process's competence, psychometric and interview yields with a color for each.
 * The yields are nullable, so a missing yield stays distinct from zero.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class ProfileIndicators
    {
        public int id_persona { get; set; }
        public int id_persona_proceso { get; set; }

        public decimal? rendimientoCompetencia { get; set; }
        public string colorCompetencia { get; set; }

        public decimal? rendimientoPsicometria { get; set; }
        public string colorPsicometria { get; set; }

        public decimal? rendimientoEntrevista { get; set; }
        public string colorEntrevista { get; set; }
    }
}

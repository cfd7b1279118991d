/*
 * Entity row with a percentile and a percentage per exam result row and person process;
 * CleaverCheckFlatProfile reads percentil_valor by joining on the result id.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Cleaver_Resultados_Examen
    {
        public long id_resultado_examen_persona { get; set; }
        public int id_persona_proceso { get; set; }
        public double percentil_valor { get; set; }
        public double porcentaje_valor { get; set; }
    }
}

using System;
using System.Linq;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation
{
    internal partial class PsychometricCleaverModel
    {
        /// <summary>
        /// Perfil plano guardado: todos los percentiles "Total" (tipo de cálculo 3) del examen están en la media (CLEAVER_MEDIA).
        /// </summary>
        private bool CleaverCheckFlatProfile(Entities context, long examId, int personProcessId)
        {
            var totals = (from repp in context.Resultado_Examen_Persona_Proceso
                          join cre in context.Cleaver_Resultados_Examen on repp.id_resultado_examen_persona equals cre.id_resultado_examen_persona
                          where repp.id_examen_persona == examId && repp.id_persona_proceso == personProcessId && repp.id_tipo_calculo_cleaver == 3
                          select cre.percentil_valor).ToList();

            return totals.Count > 0 && totals.All(p => Math.Abs(p - CLEAVER_MEDIA) < 0.005);
        }
    }
}

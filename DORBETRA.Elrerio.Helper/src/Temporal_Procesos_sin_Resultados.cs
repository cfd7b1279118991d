/*
 * Temporary row pairing a user with a persona_proceso and an optional perfil, keyed by
 * id_temporal.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Temporal_Procesos_sin_Resultados
    {
        public int id_temporal { get; set; }
        public int id_usuario { get; set; }
        public int id_persona_proceso { get; set; }
        public Nullable<int> id_perfil { get; set; }
    }
}

/*
 * Lookup row for a process status, holding a name, a code, an active flag and an optional text id.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Estatus_Proceso
    {
        public int id_estatus_proceso { get; set; }
        public string nombre_estatus { get; set; }
        public string codigo { get; set; }
        public bool bit_activo { get; set; }
        public Nullable<long> id_texto { get; set; }
    }
}

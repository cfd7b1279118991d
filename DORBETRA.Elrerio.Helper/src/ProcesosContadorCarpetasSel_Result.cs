/*
 * A flat result row with a vacante id, an id_padre, a Nivel, a name, a default flag, an optional
 * propietario flag and a cantidad count.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class ProcesosContadorCarpetasSel_Result
    {
        public Nullable<int> id_vacante { get; set; }
        public Nullable<int> id_padre { get; set; }
        public Nullable<int> Nivel { get; set; }
        public string nombre { get; set; }
        public bool bit_default { get; set; }
        public Nullable<bool> propietario { get; set; }
        public Nullable<int> cantidad { get; set; }
    }
}

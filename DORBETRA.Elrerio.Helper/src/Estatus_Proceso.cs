namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Process status identified by codigo. It can be switched off through bit_activo.
    /// </summary>
    public class Estatus_Proceso
    {
        public int id_estatus_proceso { get; set; }
        public string nombre_estatus { get; set; }
        public string codigo { get; set; }
        public bool bit_activo { get; set; }
        public Nullable<long> id_texto { get; set; }
    }
}

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Account status, identified by the string codigo.
    /// </summary>
    public class Estatus_Cuenta
    {
        public int id_estatus_cuenta { get; set; }
        public string codigo { get; set; }
        public System.DateTime detalle { get; set; }
    }
}

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A company and action pair. bit_activo lets a link be switched off without deleting it.
    /// </summary>
    public class Empresa_Accion_Empresa
    {
        public int id_empresa { get; set; }
        public int id_accion_empresa { get; set; }
        public bool bit_activo { get; set; }
        public System.DateTime fecha_registro { get; set; }
    }
}

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Links a company to a university and records when the link was registered.
    /// </summary>
    public class Empresa_Universidades
    {
        public int id_empresa { get; set; }
        public int id_universidad { get; set; }
        public System.DateTime fecha_registro { get; set; }
    }
}

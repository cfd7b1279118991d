namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Value of one parameter for one company. id_texto is optional, so Texto can be null.
    /// </summary>
    public class Empresa_Parametros_Empresa
    {
        public int id_empresa { get; set; }
        public int id_parametro { get; set; }
        public string valor { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public Nullable<long> id_texto { get; set; }
        public virtual Parametros_Empresa Parametros_Empresa { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

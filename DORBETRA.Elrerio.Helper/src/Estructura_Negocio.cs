namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A node of a company's business structure. A null id_estructura_negocio_padre leaves it
    /// without a parent.
    /// </summary>
    public class Estructura_Negocio
    {
        public int id_estructura_negocio { get; set; }
        public int id_empresa { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public string nombre_estructura { get; set; }
        public Nullable<int> id_estructura_negocio_padre { get; set; }
        public System.DateTime fecha_modificacion { get; set; }
        public bool bit_Default { get; set; }
    }
}

/*
 * A report section with a name, a key, an order and a text id. The active flag and the company are
 * nullable, so a section need not be tied to any company.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Seccion_Reporte
    {
        public int id_seccion_reporte { get; set; }
        public string nombre_seccion { get; set; }
        public string clave_seccion { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        public Nullable<int> id_empresa { get; set; }
        public Nullable<int> orden_seccion { get; set; }
        public Nullable<int> id_texto { get; set; }
        public virtual Empresa Empresa { get; set; }
    }
}

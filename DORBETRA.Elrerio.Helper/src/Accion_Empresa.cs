/*
 * Plain data row for a company action: its key, an optional module id, the action name and a
 * description.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Accion_Empresa
    {
        public int id_accion_empresa { get; set; }
        public Nullable<int> id_modulo { get; set; }
        public string nombre_accion { get; set; }
        public string descripcion { get; set; }
    }
}

/*
 * Plain data class with an id, nullable id_unidad_org and parent id, and two separate name
 * strings, nombre and name.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Elemento_Unidad_Organizacional
    {
        public int id_elemento_uo { get; set; }
        public Nullable<int> id_unidad_org { get; set; }
        public string nombre { get; set; }
        public string name { get; set; }
        public Nullable<int> id_elemento_uo_padre { get; set; }
    }
}

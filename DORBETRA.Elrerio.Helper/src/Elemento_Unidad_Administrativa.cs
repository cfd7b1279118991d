/*
 * Plain data class whose auto-properties hold ids, nombre, id_persona_crea and id_persona_modifica
 * with their dates, two nullable bool flags and id_empresa; only id_elemento_ua and id_empresa
 * cannot be null.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Elemento_Unidad_Administrativa
    {
        public int id_elemento_ua { get; set; }
        public Nullable<int> id_unidad_adm { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// A null id_elemento_ua_padre leaves no parent id to follow.
        /// </summary>
        public Nullable<int> id_elemento_ua_padre { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        public Nullable<bool> bit_Generico { get; set; }
        public Nullable<bool> bit_Activa { get; set; }
        public int id_empresa { get; set; }
    }
}

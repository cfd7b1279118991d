/*
 * Snapshot of an element record: name, parent id, sequence number, audit fields and flags, all
 * held as plain ids with no object references. Related rows therefore have to be looked up by key.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Elemento_Unidad_Administrativa
    {
        /// <summary>
        /// historia_id_elemento_ua identifies this snapshot, while id_elemento_ua identifies the
        /// element it copies, so several snapshots can share one id_elemento_ua.
        /// </summary>
        public int historia_id_elemento_ua { get; set; }
        public int id_elemento_ua { get; set; }
        public Nullable<int> id_unidad_adm { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// Nullable, so null means no parent id is stored.
        /// </summary>
        public Nullable<int> id_elemento_ua_padre { get; set; }
        public Nullable<int> consecutivo { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        public Nullable<bool> bit_Generico { get; set; }
        public Nullable<bool> bit_activa { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    }
}

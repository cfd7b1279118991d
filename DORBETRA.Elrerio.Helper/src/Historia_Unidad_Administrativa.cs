/*
 * Snapshot of an administrative unit: owning company, name, optional hierarchy priority and
 * parent, audit fields and flags, with required bounds and no object references.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Unidad_Administrativa
    {
        public int id_historia_unidad_adm { get; set; }
        public int id_unidad_adm { get; set; }
        public int id_empresa { get; set; }
        public string nombre { get; set; }
        /// <summary>
        /// prioridad_jerarquica and id_unidad_adm_padre are independent nullable ints, and no order
        /// or parent existence is checked here.
        /// </summary>
        public Nullable<int> prioridad_jerarquica { get; set; }
        public Nullable<int> id_unidad_adm_padre { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        public Nullable<bool> bit_Generico { get; set; }
        public Nullable<bool> bit_activa { get; set; }
        /// <summary>
        /// Both bounds default to DateTime.MinValue if left unset.
        /// </summary>
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    }
}

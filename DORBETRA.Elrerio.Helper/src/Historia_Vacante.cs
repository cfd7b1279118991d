/*
 * Snapshot of a vacancy: optional post, status, responsible and supervisor ids, activation and
 * optional goal dates, a note and a fast_tracking flag. It refers to Estatus_Vacante, Puesto and
 * Vacante.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Vacante
    {
        public int id_historia_vacante { get; set; }
        public int id_vacante { get; set; }
        public Nullable<int> id_puesto { get; set; }
        public int id_estatus { get; set; }
        public Nullable<int> id_responsable { get; set; }
        public Nullable<int> id_jefe_vacante { get; set; }
        public System.DateTime fecha_activacion { get; set; }
        public Nullable<System.DateTime> fecha_meta { get; set; }
        public string observacion { get; set; }
        /// <summary>
        /// fast_tracking is a plain bool, so an unset value reads as false.
        /// </summary>
        public bool fast_tracking { get; set; }
        public System.DateTime inicio_historico { get; set; }
        /// <summary>
        /// Unlike inicio_historico, the end bound is nullable, so a snapshot can have a start and
        /// no end.
        /// </summary>
        public Nullable<System.DateTime> fin_historico { get; set; }
    
        public virtual Estatus_Vacante Estatus_Vacante { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual Vacante Vacante { get; set; }
    }
}

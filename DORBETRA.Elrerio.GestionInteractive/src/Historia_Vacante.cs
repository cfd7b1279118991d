/*
 * Holds one history row of a vacancy: position, status, responsible and boss ids, activation and
 * target dates, an observation and a fast-tracking flag.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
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
        public bool fast_tracking { get; set; }
        public System.DateTime inicio_historico { get; set; }
        /// <summary>
        /// Only the end bound is nullable here, so a row can have a start but no end.
        /// </summary>
        public Nullable<System.DateTime> fin_historico { get; set; }
    
        public virtual Puesto Puesto { get; set; }
        public virtual Vacante Vacante { get; set; }
    }
}

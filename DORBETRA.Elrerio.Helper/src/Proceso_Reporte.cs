/*
 * One report process for a user: a status id and its Proceso_Reporte_Estatus, a company flag, a
 * file name, progress text, start and end times, and an error message.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models {
    public class Proceso_Reporte {
        public int id_proceso { get; set; }
        public int id_usuario { get; set; }
        public int id_estatus { get; set; }
        public bool bit_empresa { get; set; }
        public string nombre_archivo { get; set; }
        public string avance { get; set; }
        public System.DateTime fecha_ini { get; set; }
        /// <summary>
        /// Both times are non-nullable, so a new object holds DateTime.MinValue in each until it is
        /// set.
        /// </summary>
        public System.DateTime fecha_fin { get; set; }
        public string error { get; set; }
    
        public virtual Proceso_Reporte_Estatus Proceso_Reporte_Estatus { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}

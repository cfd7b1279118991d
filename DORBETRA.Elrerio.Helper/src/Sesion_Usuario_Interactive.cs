/*
 * Records one interactive session of a user: start, update and end times, client ip, machine and a
 * guid string.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Sesion_Usuario_Interactive
    {
        public long id_sesion_usuario { get; set; }
        public int id_usuario { get; set; }
        public System.DateTime sesion_ini { get; set; }
        public System.DateTime sesion_upd { get; set; }
        public Nullable<System.DateTime> sesion_fin { get; set; }
        /// <summary>
        /// SessionManagerModel.updateStatus finds a row of the user where this is true and sets it
        /// to false.
        /// </summary>
        public bool en_sesion { get; set; }
        public string ip { get; set; }
        public string equipo { get; set; }
        public string guid { get; set; }
    
        public virtual Usuario Usuario { get; set; }
    }
}

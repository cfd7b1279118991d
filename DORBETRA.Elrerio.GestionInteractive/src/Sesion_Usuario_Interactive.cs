/*
 * Holds one session of a Usuario, linked by id_usuario. It stores start, last-update and optional
 * end times, an active flag, and the strings ip, equipo and guid.
 */
using System;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Sesion_Usuario_Interactive
    {
        public long id_sesion_usuario { get; set; }
        public int id_usuario { get; set; }
        public System.DateTime sesion_ini { get; set; }
        public System.DateTime sesion_upd { get; set; }
        /// <summary>
        /// Null while no end time is stored; en_sesion is a separate column, and nothing in this
        /// class keeps the two in step.
        /// </summary>
        public Nullable<System.DateTime> sesion_fin { get; set; }
        public bool en_sesion { get; set; }
        public string ip { get; set; }
        public string equipo { get; set; }
        public string guid { get; set; }
    
        public virtual Usuario Usuario { get; set; }
    }
}

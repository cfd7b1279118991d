/*
 * Entity keyed by id_vacante with a status id, company id, dates, flags, IdPadre and Nivel, its
 * Historia_Vacante rows and two Persona references. The constructor creates only the
 * Historia_Vacante collection; both Persona properties start null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Vacante
    {
        public Vacante()
        {
            this.Historia_Vacante = new HashSet<Historia_Vacante>();
        }

        public int id_vacante { get; set; }
        /// <summary>
        /// id_puesto, id_responsable, id_jefe_vacante and id_requisicion may be null; id_estatus
        /// and id_empresa always hold a value, 0 if unset.
        /// </summary>
        public Nullable<int> id_puesto { get; set; }
        public int id_estatus { get; set; }
        public Nullable<int> id_responsable { get; set; }
        public Nullable<int> id_jefe_vacante { get; set; }
        public System.DateTime fecha_activacion { get; set; }
        public Nullable<System.DateTime> fecha_meta { get; set; }
        public string observacion { get; set; }
        public bool fast_tracking { get; set; }
        public Nullable<int> id_requisicion { get; set; }
        public bool bit_evento { get; set; }
        public bool bit_publico { get; set; }
        public int id_empresa { get; set; }
        public bool bit_default { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance starts with IdPadre 0 and Nivel 0; Nivel is a byte,
        /// limited to 0–255.
        /// </summary>
        public int IdPadre { get; set; }
        public byte Nivel { get; set; }
        /// <summary>
        /// A flag only; setting it true removes no row by itself.
        /// </summary>
        public bool Eliminado { get; set; }
    
        public virtual ICollection<Historia_Vacante> Historia_Vacante { get; set; }
        /// <summary>
        /// Persona and Persona1 are two separate references of the same type; which id column backs
        /// each is not set in this class.
        /// </summary>
        public virtual Persona Persona { get; set; }
        public virtual Persona Persona1 { get; set; }
    }
}

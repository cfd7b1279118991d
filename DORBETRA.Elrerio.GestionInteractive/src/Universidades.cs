/*
 * Row with siglas, nombre_universidad and two bool flags, tied to one Estado through id_estado and
 * listing the Persona rows that refer to it.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.Entity;
using DORBETRA.Elrerio.GestionInteractive.Controllers;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Universidades
    {
        public Universidades()
        {
            this.Persona = new HashSet<Persona>();
        }

        public int id_universidad { get; set; }
        /// <summary>
        /// Non-nullable, so every row carries an Estado key, 0 by default; the Estado property is
        /// the object form of the same link.
        /// </summary>
        public int id_estado { get; set; }
        public string siglas { get; set; }
        public string nombre_universidad { get; set; }
        public bool bit_generico { get; set; }
        public bool bit_publico { get; set; }
    
        public virtual Estado Estado { get; set; }
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

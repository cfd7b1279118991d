/*
 * Describes a question kind by nombre and descripcion, with two optional settings and the
 * Preguntas_prueba rows that use it. The constructor creates that collection empty.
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
    public class Tipo_pregunta
    {
        public Tipo_pregunta()
        {
            this.Preguntas_prueba = new HashSet<Preguntas_prueba>();
        }

        public int id_tipo_pregunta { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// Nullable, so no value must be handled apart from zero.
        /// </summary>
        public Nullable<int> respuestas_requeridas { get; set; }
        /// <summary>
        /// Three states: true, false, or null when unset; a plain if needs == true or
        /// GetValueOrDefault().
        /// </summary>
        public Nullable<bool> IsBinary { get; set; }

        public virtual ICollection<Preguntas_prueba> Preguntas_prueba { get; set; }
    }
}

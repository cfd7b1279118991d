/*
 * Describes one range of a test with optional numeric bounds, a name, a position and text. It
 * gathers the competency mappings and conversion details that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{

    public class Rangos_Prueba
    {
        public Rangos_Prueba()
        {
            // All three collections start empty, so a new range can take child rows at once. Texto
            // is not set here and stays null until assigned.
            this.Rango_Equivalente_Comp = new HashSet<Rango_Equivalente_Comp>();
            this.Rango_Cleaver_Equivalente_Comp = new HashSet<Rango_Cleaver_Equivalente_Comp>();
            this.Conversion_Rangos_Detalle = new HashSet<Conversion_Rangos_Detalle>();
        }

        [Key]
        public int id_rango_prueba { get; set; }
        public int id_prueba { get; set; }
        /// <summary>
        /// rango_psi, both bounds and posicionamiento are nullable, so a range can exist with
        /// neither bound set.
        /// </summary>
        public Nullable<int> rango_psi { get; set; }
        public Nullable<decimal> rango_inf { get; set; }
        public Nullable<decimal> rango_sup { get; set; }
        public string nombre { get; set; }
        public Nullable<int> posicionamiento { get; set; }
        public Nullable<long> id_texto { get; set; }

        /// <summary>
        /// Rango_Equivalente_Comp and Rango_Cleaver_Equivalente_Comp each carry an id_rango_prueba
        /// and a Rangos_Prueba reference matching these collections.
        /// </summary>
        public virtual ICollection<Rango_Equivalente_Comp> Rango_Equivalente_Comp
        {
            get;
            set;
        }

        public virtual ICollection<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp
        {
            get;
            set;
        }
        public virtual ICollection<Conversion_Rangos_Detalle> Conversion_Rangos_Detalle
        {
            get;
            set;
        }
        public virtual Texto Texto { get; set; }
    }
}

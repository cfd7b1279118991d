/*
 * Returns an interpretation text with its tipo, keyed by id_lifo_interpretacion. id_texto_idioma
 * is required, while id_texto may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Interpretacions_Lifo_Get_SP_Result
    {
        [Key]
        public int id_lifo_interpretacion { get; set; }
        public long id_texto_idioma { get; set; }
        public Nullable<long> id_texto { get; set; }
        public string texto { get; set; }
        public string tipo { get; set; }
    }
}

/*
 * Carries a result row keyed by nombre, with nullable points, percentile and range.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_ExamenPersona_Normalizacion_SP_Result
    {
        [Key]
        public string nombre { get; set; }
        public Nullable<int> Puntos { get; set; }
        public Nullable<int> Percentil { get; set; }
        public Nullable<int> Rango { get; set; }
    }
}

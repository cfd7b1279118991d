/*
 * Gives the natural score of each scale, keyed by the scale name Escala. The score may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Puntaje_Nat_Kos_Result
    {
        [Key]
        public string Escala { get; set; }
        public Nullable<int> PuntajeNatural { get; set; }
    }
}

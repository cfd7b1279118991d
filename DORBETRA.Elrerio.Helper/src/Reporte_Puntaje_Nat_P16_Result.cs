/*
 * Gives each scale's natural score, keyed by its letter LetraEscala, with the full scale name in
 * Escala.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Puntaje_Nat_P16_Result
    {
        [Key]
        public string LetraEscala { get; set; }
        public string Escala { get; set; }
        public Nullable<int> PuntajeNatural { get; set; }
    }
}

/*
 * Pairs a row number and an abbreviation with an exam id. The key rowNumber is nullable, while
 * id_examen_persona is required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Integral_GetTest_SP_Result
    {
        [Key]
        public Nullable<long> rowNumber { get; set; }
        public string abreviatura { get; set; }
        public long id_examen_persona { get; set; }
    }
}

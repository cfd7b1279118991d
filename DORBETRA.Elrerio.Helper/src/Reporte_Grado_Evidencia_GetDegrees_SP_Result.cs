/*
 * Carries four grade strings keyed on Grado1, so rows with an equal Grado1 share a key value.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Grado_Evidencia_GetDegrees_SP_Result
    {
        [Key]
        public string Grado1 { get; set; }
        public string Grado2 { get; set; }
        public string Grado4 { get; set; }
        public string Grado5 { get; set; }
    }
}

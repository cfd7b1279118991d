/*
 * Returns interpretation text keyed by the string tipo_var, so each variable-type value maps to
 * one text.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Interpretaciones_IPM_Disfuncionales_Get_SP_Result
    {
        [Key]
        public string tipo_var { get; set; }
        public string texto { get; set; }
    }
}

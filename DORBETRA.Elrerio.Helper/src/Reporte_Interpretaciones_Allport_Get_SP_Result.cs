/*
 * Returns interpretation text by category, keyed on a nullable categoria.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Interpretaciones_Allport_Get_SP_Result
    {
        [Key]
        public  int? categoria { get; set; }
        public string texto { get; set; }
    }
}

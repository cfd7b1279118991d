/*
 * Returns interpretation text by category. Here categoria is a required int key.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Interpretaciones_Abstracta_Get_SP_Result
    {
        [Key]
        public int categoria { get; set; }
        public string texto { get; set; }
    }
}

/*
 * Returns an interpretation row with its text, text and language ids, range and category, keyed by
 * id_interpretacion.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Reporte_Interpretaciones_PPV_Get_SP_Result
    {
        [Key]
        public int id_interpretacion { get; set; }
        public  int? id_texto { get; set; }
        public int? rango { get; set; }
        /// <summary>
        /// DataAnnotations validation reports a texto over 5000 characters: 5001 characters fails,
        /// 5000 passes.
        /// </summary>
        [StringLength(5000)]
        public string texto { get; set; }
        public int? id_texto_idioma { get; set; }
        public int? categoria { get; set; }
    }
}

/*
 * Gives a competency range, per company, for a span of psychometric variable scores that starts at
 * rango_inf.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// Descripción cualitativa de la relación de competencia con variables psicologicas
    /// </summary>
    public class Rango_Variable_Psi_Equivalente_Comp
    {
        [Key]
        public int id_configuracion_comp { get; set; }
        public int id_var_competencia { get; set; }
        public int id_var_psicometrica { get; set; }
        /// <summary>
        /// rango_inf is a required int while rango_sup is int?, so a row can leave its upper end
        /// null. rango_comp can also be null.
        /// </summary>
        public int rango_inf { get; set; }
        public int? rango_sup { get; set; }
        public int? rango_comp { get; set; }
        public int id_empresa { get; set; }
        
        public virtual Empresa Empresa { get; set; }
        public virtual Variable_Configuracion_Comp Variable_Configuracion_Comp { get; set; }
    }
}

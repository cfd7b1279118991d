/*
 * Relates one psychometric variable of a test range to a competency for a company. It keeps the
 * ids plus references to the company, the range and the variable configuration.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// Relación de las variables psicologicas de la prueba con las competencias
    /// </summary>
    public class Rango_Equivalente_Comp
    {
        /// <summary>
        /// The key is id_configuracion_comp alone. Unlike Rango_Cleaver_Equivalente_Comp, this
        /// class names a single psychometric variable, not two.
        /// </summary>
        [Key]
        public int id_configuracion_comp { get; set; }
        public int id_var_competencia { get; set; }
        public int id_var_psicometrica { get; set; }
        public int id_rango_prueba { get; set; }
        public Nullable<int> rango_comp { get; set; }
        public int id_empresa { get; set; }
        
        public virtual Empresa Empresa { get; set; }
        public virtual Rangos_Prueba Rangos_Prueba { get; set; }
        public virtual Variable_Configuracion_Comp Variable_Configuracion_Comp { get; set; }
    }
}

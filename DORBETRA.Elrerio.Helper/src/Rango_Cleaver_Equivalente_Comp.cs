/*
 * Links a competency, a test range and two psychometric variables for one company. It holds only
 * ids and references to those records, with no logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
/// <summary>
/// Relaciona las competencias con variables psicologicas cleaver
/// </summary>
    public class Rango_Cleaver_Equivalente_Comp
    {
        /// <summary>
        /// The key is id_configuracion_comp alone. The other ids are plain fields and are not part
        /// of the key.
        /// </summary>
        [Key]
        public int id_configuracion_comp { get; set; }
        public int id_var_competencia { get; set; }
        public int id_var_psicometrica_sobre { get; set; }
        public int id_var_psicometrica_entre { get; set; }
        public int id_rango_prueba { get; set; }
        public Nullable<int> rango_comp { get; set; }
        public int id_empresa { get; set; }
    
        public virtual Configuracion_Comp Configuracion_Comp { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Rangos_Prueba Rangos_Prueba { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        /// <summary>
        /// Var_Psicometricas and Var_Psicometricas1 have the same type. No attribute here says
        /// which of id_var_psicometrica_sobre or id_var_psicometrica_entre each one follows.
        /// </summary>
        public virtual Var_Psicometricas Var_Psicometricas1 { get; set; }
    }
}

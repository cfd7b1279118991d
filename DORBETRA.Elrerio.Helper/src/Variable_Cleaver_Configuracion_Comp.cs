/*
 * Links a competency, two psychometric variables, a company and a configuration by id, with a
 * nullable decimal peso and no collections or constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Variable_Cleaver_Configuracion_Comp
    {
        public int id_configuracion_comp { get; set; }
        public int id_var_competencia { get; set; }
        /// <summary>
        /// id_var_psicometrica1 and id_var_psicometrica2 sit beside Var_Psicometricas and
        /// Var_Psicometricas1, and no code here ties a given id to a given reference.
        /// </summary>
        public int id_var_psicometrica1 { get; set; }
        public int id_var_psicometrica2 { get; set; }
        public Nullable<decimal> peso { get; set; }
        public int id_empresa { get; set; }

        public virtual Configuracion_Comp Configuracion_Comp { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas1 { get; set; }
    }
}

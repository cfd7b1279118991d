/*
 * Links a competency, one psychometric variable, a company and a configuration by id, with a
 * nullable decimal peso. It also owns two collections of range records, which the constructor sets
 * to empty HashSets so they are never null on a new object.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Variable_Configuracion_Comp
    {
        public Variable_Configuracion_Comp()
        {
            this.Rango_Equivalente_Comp = new HashSet<Rango_Equivalente_Comp>();
            this.Rango_Variable_Psi_Equivalente_Comp = new HashSet<Rango_Variable_Psi_Equivalente_Comp>();
        }
    
        public int id_configuracion_comp { get; set; }
        public int id_var_competencia { get; set; }
        public int id_var_psicometrica { get; set; }
        /// <summary>
        /// peso is nullable, so a row may carry no value, which is different from 0.
        /// </summary>
        public Nullable<decimal> peso { get; set; }
        public int id_empresa { get; set; }
    
        public virtual Configuracion_Comp Configuracion_Comp { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Rango_Equivalente_Comp> Rango_Equivalente_Comp { get; set; }
        public virtual ICollection<Rango_Variable_Psi_Equivalente_Comp> Rango_Variable_Psi_Equivalente_Comp { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

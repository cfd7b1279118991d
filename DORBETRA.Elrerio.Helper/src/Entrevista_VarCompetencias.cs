namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A competence evaluated in an interview. id_entrevista, bit_evaluada and fecha_actualizacion
    /// may all be null, so Entrevista can be absent.
    /// </summary>
    public class Entrevista_VarCompetencias
    {
        public int id_entrevista_competencia { get; set; }
        public int id_var_competencia { get; set; }
        public Nullable<int> id_entrevista { get; set; }
        public Nullable<bool> bit_evaluada { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        public virtual Entrevista Entrevista { get; set; }
        public virtual Resultados_Entrevista_Competencia Resultados_Entrevista_Competencia { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Curso_Nivel_Organizacional
    {
        public int id_curso { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_nivel_desarrollo { get; set; }
        /// <summary>
        /// A null order leaves the course's position among its siblings unset.
        /// </summary>
        public Nullable<int> orden { get; set; }
    
        public virtual Curso Curso { get; set; }
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}

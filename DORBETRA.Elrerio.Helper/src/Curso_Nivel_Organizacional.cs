/*
 * Ties a course to one competence at one organizational level and one development level. The
 * optional orden sets the course's order within that combination.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Curso_Nivel_Organizacional
    {
        public int id_curso { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_nivel_desarrollo { get; set; }
        public Nullable<int> orden { get; set; }
    
        public virtual Curso Curso { get; set; }
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}

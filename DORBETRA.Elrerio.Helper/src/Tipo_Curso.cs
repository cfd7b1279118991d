/*
 * Course type with a name, a description, an optional active flag and an optional company. It
 * holds Curso and Curso_Tecnico sets, both started empty.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Curso
    {
        public Tipo_Curso()
        {
            this.Curso = new HashSet<Curso>();
            this.Curso_Tecnico = new HashSet<Curso_Tecnico>();
        }
    
        public int id_tipo_curso { get; set; }
        public string nombre_tipo { get; set; }
        public string descripcion_tipo { get; set; }
        public Nullable<bool> bit_activo { get; set; }
        /// <summary>
        /// This is nullable, so a course type need not belong to any company.
        /// </summary>
        public Nullable<int> id_empresa { get; set; }
    
        public virtual ICollection<Curso> Curso { get; set; }
        public virtual ICollection<Curso_Tecnico> Curso_Tecnico { get; set; }
        public virtual Empresa Empresa { get; set; }
    }
}

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Curso
    {
        public Curso()
        {
            // Both collections begin empty, so a new course can take assignments and results
            // before it is stored.
            this.Curso_Nivel_Organizacional = new HashSet<Curso_Nivel_Organizacional>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
        }
    
        public int id_curso { get; set; }
        public int id_empresa { get; set; }
        public string clave { get; set; }
        public string nombre_curso { get; set; }
        public string descripcion { get; set; }
        public string link { get; set; }
        public string contacto { get; set; }
        public string proveedor { get; set; }
        public bool bit_programa { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public string Sede { get; set; }
        /// <summary>
        /// Optional course type, null when none is assigned.
        /// </summary>
        public Nullable<int> id_tipo_curso { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
    }
}

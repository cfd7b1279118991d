/*
 * Holds a company's course with code, name, description, link, contact, provider, site and type, a
 * bit_programa flag and a registration date. Its level links and per-process results hang off the
 * two collections.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Curso
    {
        /// <summary>
        /// The organizational-level and per-process result collections start empty.
        /// </summary>
        public Curso()
        {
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
        /// id_tipo_curso is optional, so Tipo_Curso can be null.
        /// </summary>
        public Nullable<int> id_tipo_curso { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual Tipo_Curso Tipo_Curso { get; set; }
    }
}

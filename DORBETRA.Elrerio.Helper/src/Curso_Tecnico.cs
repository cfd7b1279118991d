/*
 * Holds a technical course bound to one job position and one company, with name, description,
 * link, contact, provider, site, an optional type, and the per-process results that point to it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Curso_Tecnico
    {
        /// <summary>
        /// The result collection starts empty, never null, when an instance is built.
        /// </summary>
        public Curso_Tecnico()
        {
            this.Resultado_Curso_Tecnico_Proceso = new HashSet<Resultado_Curso_Tecnico_Proceso>();
        }
    
        public int id_curso_tecnico { get; set; }
        public int id_puesto { get; set; }
        public int id_empresa { get; set; }
        public string nombre_curso { get; set; }
        public string descripcion { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public string link { get; set; }
        public string contacto { get; set; }
        public string proveedor { get; set; }
        public string Sede { get; set; }
        public Nullable<int> id_tipo_curso { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual ICollection<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual Tipo_Curso Tipo_Curso { get; set; }
    }
}

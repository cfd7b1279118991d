namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Curso_Tecnico
    {
        public Curso_Tecnico()
        {
            // Starts empty so results can be attached without a null check.
            this.Resultado_Curso_Tecnico_Proceso = new HashSet<Resultado_Curso_Tecnico_Proceso>();
        }
    
        public int id_curso_tecnico { get; set; }
        /// <summary>
        /// Both id_puesto and id_empresa are required here, whereas Curso links only to a company.
        /// </summary>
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
    }
}

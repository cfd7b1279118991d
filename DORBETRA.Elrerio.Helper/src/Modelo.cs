/*
 * Data class for a Modelo row: nullable company id, name, description, creation date and generic
 * flag. It also has five virtual collections of dependent rows and a virtual Empresa reference.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Modelo
    {
        /// <summary>
        /// Each of the five collections starts as an empty HashSet, so a new instance can take
        /// children without null checks. Duplicates are dropped according to the element type's
        /// equality.
        /// </summary>
        public Modelo()
        {
            this.Modelo_Competencias = new HashSet<Modelo_Competencias>();
            this.Resumen_Profesional_Rangos_Dominio = new HashSet<Resumen_Profesional_Rangos_Dominio>();
            this.Consejos_Entrevista = new HashSet<Consejos_Entrevista>();
            this.Grado_Evidencia = new HashSet<Grado_Evidencia>();
            this.Configuracion_Comp = new HashSet<Configuracion_Comp>();
        }
    
        public int id_modelo { get; set; }
        /// <summary>
        /// Nullable, so a Modelo may have no Empresa.
        /// </summary>
        public Nullable<int> id_empresa { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<bool> bit_generico { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Modelo_Competencias> Modelo_Competencias { get; set; }
        public virtual ICollection<Resumen_Profesional_Rangos_Dominio> Resumen_Profesional_Rangos_Dominio { get; set; }
        public virtual ICollection<Consejos_Entrevista> Consejos_Entrevista { get; set; }
        public virtual ICollection<Grado_Evidencia> Grado_Evidencia { get; set; }
        public virtual ICollection<Configuracion_Comp> Configuracion_Comp { get; set; }
    }
}

/*
 * Data class for a Paginas_Web row: module id, description, ruta and opcion_corporativo. It also
 * has a virtual Modulo reference and five collections of rows tied to the page.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System.Collections.Generic;
    
    public partial class Paginas_Web
    {
        /// <summary>
        /// The five collections begin as empty sets, so a new page can receive children without
        /// null checks.
        /// </summary>
        public Paginas_Web()
        {
            this.Permisos = new HashSet<Permisos>();
            this.Rol = new HashSet<Rol>();
            this.Secciones = new HashSet<Secciones>();
            this.Seccion_Cuestionario = new HashSet<Seccion_Cuestionario>();
            this.Menu = new HashSet<Menu>();
        }
    
        public int id_pagina { get; set; }
        public int id_modulo { get; set; }
        public string descripcion { get; set; }
        public string ruta { get; set; }
        public string opcion_corporativo { get; set; }
    
        public virtual Modulo Modulo { get; set; }
        public virtual ICollection<Permisos> Permisos { get; set; }
        public virtual ICollection<Rol> Rol { get; set; }
        public virtual ICollection<Secciones> Secciones { get; set; }
        public virtual ICollection<Seccion_Cuestionario> Seccion_Cuestionario { get; set; }
        public virtual ICollection<Menu> Menu { get; set; }
    }
}

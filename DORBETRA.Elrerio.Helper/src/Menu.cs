/*
 * Data class for a Menu row: ids, title, description, parent id, position and audit fields, plus
 * virtual references to Empresa and Paginas_Web and the collection of Menu_Rol rows.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Menu
    {
        public Menu()
        {
            // A new instance starts with an empty Menu_Rol set instead of null, so rows can be
            // added at once.
            this.Menu_Rol = new HashSet<Menu_Rol>();
        }
    
        public int id_menu { get; set; }
        public int id_empresa { get; set; }
        public string titulo { get; set; }
        public string descripcion { get; set; }
        public int id_menu_padre { get; set; }
        public int posicion { get; set; }
        public System.DateTime fecha_creacion { get; set; }
        /// <summary>
        /// Unlike fecha_creacion, the modification fields are nullable, so they can stay unset.
        /// </summary>
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        public Nullable<int> id_usuario_actualizo { get; set; }
        public int id_pagina { get; set; }
        public string complemento_url { get; set; }
        public Nullable<int> id_texto { get; set; }
        public Nullable<int> id_texto_desc { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Menu_Rol> Menu_Rol { get; set; }
        public virtual Paginas_Web Paginas_Web { get; set; }
    }
}

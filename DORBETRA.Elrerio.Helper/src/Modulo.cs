/*
 * Data class for a Modulo row: description, codigo and a nullable bit_venta flag, plus three
 * virtual collections of rows that point to it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Modulo
    {
        public Modulo()
        {
            // All three collections begin as empty sets, so a new instance never exposes them as
            // null.
            this.Paginas_Web = new HashSet<Paginas_Web>();
            this.Accion_Empresa = new HashSet<Accion_Empresa>();
            this.Columnas_Usuario = new HashSet<Columnas_Usuario>();
        }
    
        public int id_modulo { get; set; }
        public string descripcion { get; set; }
        public string codigo { get; set; }
        public Nullable<bool> bit_venta { get; set; }
    
        public virtual ICollection<Paginas_Web> Paginas_Web { get; set; }
        public virtual ICollection<Accion_Empresa> Accion_Empresa { get; set; }
        public virtual ICollection<Columnas_Usuario> Columnas_Usuario { get; set; }
    }
}

/*
 * Holds a corporate group with its name and registration date, a single Empresa reference, and the
 * Corporativo_Empresa rows that list its member companies.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Corporativo
    {
        public Corporativo()
        {
            this.Corporativo_Empresa = new HashSet<Corporativo_Empresa>();
        }
    
        public int id_corporativo { get; set; }
        public int id_empresa { get; set; }
        public string nombre_corporativo { get; set; }
        public System.DateTime fecha_registro { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Corporativo_Empresa> Corporativo_Empresa { get; set; }
    }
}

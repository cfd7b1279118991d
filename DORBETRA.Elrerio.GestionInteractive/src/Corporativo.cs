namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public class Corporativo
    {
        public Corporativo()
        {
            // Starts empty so memberships can be added at once.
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

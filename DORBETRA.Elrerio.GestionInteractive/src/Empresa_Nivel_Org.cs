namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System.Collections.Generic;
    
    public class Empresa_Nivel_Org
    {
        /// <summary>
        /// Both collections start empty, so configurations can be attached to a newly created pair
        /// before it is saved.
        /// </summary>
        public Empresa_Nivel_Org()
        {
            this.Nivel_Configuracion_Comp = new HashSet<Nivel_Configuracion_Comp>();
            this.Nivel_Configuracion_Psi = new HashSet<Nivel_Configuracion_Psi>();
        }
    
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public bool bit_activo { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual ICollection<Nivel_Configuracion_Comp> Nivel_Configuracion_Comp { get; set; }
        public virtual ICollection<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi { get; set; }
    }
}

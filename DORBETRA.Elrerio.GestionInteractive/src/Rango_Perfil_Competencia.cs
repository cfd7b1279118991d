/*
 * Holds a single decimal perfil point and a descriptor for a company, rather than lower and upper
 * bounds. It collects the Interpretacion_Competencias that refer to it, and the constructor starts
 * that collection empty.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System.Collections.Generic;
    
    public partial class Rango_Perfil_Competencia
    {
        public Rango_Perfil_Competencia()
        {
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
        }
    
        public int id_rango_perfil_competencia { get; set; }
        public int id_empresa { get; set; }
        public decimal perfil { get; set; }
        public string descriptor { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
    }
}

/*
 * Data class naming a parameter by id and nombre_parametro, with the Empresa_Parametros_Empresa
 * rows that use it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System.Collections.Generic;
    
    public partial class Parametros_Empresa
    {
        public Parametros_Empresa()
        {
            this.Empresa_Parametros_Empresa = new HashSet<Empresa_Parametros_Empresa>();
        }
    
        public int id_parametro { get; set; }
        public string nombre_parametro { get; set; }
    
        public virtual ICollection<Empresa_Parametros_Empresa> Empresa_Parametros_Empresa { get; set; }
    }
}

/*
 * Represents a named company parameter. Its Empresa_Parametros_Empresa collection starts empty and
 * holds the per-company rows that use this parameter.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Parametros_Empresa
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

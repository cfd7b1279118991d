/*
 * University catalog entry in one Estado, with an abbreviation, a name, and generic and public
 * flags. It links to companies through Empresa_Universidades and to Persona rows, and both sets
 * start empty.
 */
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Universidades
    {
        public Universidades()
        {
            this.Empresa_Universidades = new HashSet<Empresa_Universidades>();
            this.Persona = new HashSet<Persona>();
        }
    
        public int id_universidad { get; set; }
        public int id_estado { get; set; }
        public string siglas { get; set; }
        public string nombre_universidad { get; set; }
        /// <summary>
        /// Both flags are plain bools, false on a new instance.
        /// </summary>
        public bool bit_generico { get; set; }
        public bool bit_publico { get; set; }
    
        public virtual Estado Estado { get; set; }
        public virtual ICollection<Empresa_Universidades> Empresa_Universidades { get; set; }
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

/*
 * Named filter row owned by a Persona, holding its stored text, a bit_puesto flag and a
 * registration time, with navigation to the owner.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Filtros
    {
        public int id_filtro { get; set; }
        public int id_persona { get; set; }
        public string nombre_filtro { get; set; }
        public string texto { get; set; }
        public bool bit_puesto { get; set; }
        public System.DateTime fecha_registro { get; set; }
    
        public virtual Persona Persona { get; set; }
    }
}

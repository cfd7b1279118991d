/*
 * Entity row for a city inside an estado, with name, clave and optional texto id; HomeModel joins
 * it through Estado to Pais.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Ciudad
    {
        public int id_ciudad { get; set; }
        public int id_estado { get; set; }
        public string nombre { get; set; }
        public string clave { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Estado Estado { get; set; }
    }
}

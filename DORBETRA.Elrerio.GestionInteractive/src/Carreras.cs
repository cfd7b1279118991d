/*
 * Entity row for a carrera: a description, two integer flag columns named bit_generico and
 * bit_publico, and an optional texto id with its Texto navigation.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Carreras
    {
        public int id_carrera { get; set; }
        public string descripcion { get; set; }
        public int bit_generico { get; set; }
        public int bit_publico { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Texto Texto { get; set; }
    }
}

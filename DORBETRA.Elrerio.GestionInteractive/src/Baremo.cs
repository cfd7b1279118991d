/*
 * Entity row for a baremo: its key, a name and an optional test id, with navigation to that
 * Prueba.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Baremo
    {
        public int id_baremo { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_prueba { get; set; }
    
        public virtual Prueba Prueba { get; set; }
    }
}

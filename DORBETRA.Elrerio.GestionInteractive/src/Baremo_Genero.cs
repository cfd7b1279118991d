/*
 * Entity row pairing a baremo id with a genero string, with navigation back to its Baremo.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Baremo_Genero
    {
        public int id_baremo { get; set; }
        public string genero { get; set; }
    
        public virtual Baremo Baremo { get; set; }
    }
}

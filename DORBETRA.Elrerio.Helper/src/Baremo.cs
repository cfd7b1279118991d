/*
 * Data row with an id, a name and an optional test id (id_prueba).
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Baremo
    {
        public int id_baremo { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_prueba { get; set; }
    }
}

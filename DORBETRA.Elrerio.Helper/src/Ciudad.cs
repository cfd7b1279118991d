namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row for a city inside a state (id_estado), with a name, a key, an optional region and
    /// an optional id_texto for translation.
    /// </summary>
    public class Ciudad
    {
        public int id_ciudad { get; set; }
        public int id_estado { get; set; }
        public string nombre { get; set; }
        public string clave { get; set; }
        public Nullable<int> id_region { get; set; }
        public Nullable<long> id_texto { get; set; }
    }
}

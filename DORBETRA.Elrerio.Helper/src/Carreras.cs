namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row with a description, two int-typed flags and an optional id_texto pointing at a
    /// translatable text.
    /// </summary>
    public class Carreras
    {
        public int id_carrera { get; set; }
        public string descripcion { get; set; }
        public int bit_generico { get; set; }
        public int bit_publico { get; set; }
        public Nullable<long> id_texto { get; set; }
    }
}

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row describing a colour entry: an optional range group and rank, a name and
    /// description, a background and a text colour, and a colour name, with optional text ids for
    /// the three translatable texts.
    /// </summary>
    public class Color_Detalle
    {
        public int id_color { get; set; }
        public Nullable<int> id_rango_color { get; set; }
        public Nullable<int> rango { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public string color { get; set; }
        public string colorLetra { get; set; }
        public string nombre_color { get; set; }
        /// <summary>
        /// Optional lower and upper limits and an excedente amount; bit_excluido and bit_excedido
        /// are nullable flags.
        /// </summary>
        public Nullable<int> lim_inf { get; set; }
        public Nullable<int> lim_sup { get; set; }
        public Nullable<int> excedente { get; set; }
        public Nullable<bool> bit_excluido { get; set; }
        public Nullable<bool> bit_excedido { get; set; }
        public Nullable<long> id_texto { get; set; }
        public Nullable<long> id_texto_descripcion { get; set; }
        public Nullable<long> id_texto_nombre_color { get; set; }
    }
}

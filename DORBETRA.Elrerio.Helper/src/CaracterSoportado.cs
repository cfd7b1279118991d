namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row with an id and a caracteres string, which capture reads as an answer's Char.
    /// </summary>
    public class CaracterSoportado
    {
        public int id_caracter_soportado { get; set; }
        public string caracteres { get; set; }
    }
}

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row for a named column with a code, but without a module field.
    /// </summary>
    public class Columnas_Usuario
    {
        public int id_columna_usuario { get; set; }
        public string nombre_columna { get; set; }
        public string codigo { get; set; }
    }
}

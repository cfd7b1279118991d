namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row for a named column with a code and the module string it belongs to.
    /// </summary>
    public class Columna_Usuario_Documentos
    {
        public int id_columna_usuario_documento { get; set; }
        public string nombre_columna { get; set; }
        public string codigo { get; set; }
        public string modulo { get; set; }
    }
}

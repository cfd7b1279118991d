namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row for a comment text with an optional user, an optional module and an optional IsMail
    /// flag.
    /// </summary>
    public class Comentarios
    {
        public int id_comentario { get; set; }
        public Nullable<int> id_usuario { get; set; }
        public Nullable<int> id_Modulo { get; set; }
        public Nullable<bool> IsMail { get; set; }
        public string Comentario { get; set; }
    }
}

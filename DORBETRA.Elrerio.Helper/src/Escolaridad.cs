namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Reports read the translated name through id_texto_esc, not through the string id_texto.
    /// </summary>
    public class Escolaridad
    {
        public int id_escolaridad { get; set; }
        public string id_texto { get; set; }
        public Nullable<long> id_texto_esc { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual ICollection<Historia_Persona> Historia_Persona { get; set; }
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

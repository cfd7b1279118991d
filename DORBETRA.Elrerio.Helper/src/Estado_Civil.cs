namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Marital status. Its description is reached only through its text id.
    /// </summary>
    public class Estado_Civil
    {
        public int id_estado_civil { get; set; }
        public long id_texto_descripcion { get; set; }
        public virtual ICollection<Historia_Persona> Historia_Persona { get; set; }
        public virtual ICollection<Persona> Persona { get; set; }
    }
}

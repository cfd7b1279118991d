namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A state within the country given by id_pais, holding its cities and universities. id_texto
    /// may be null.
    /// </summary>
    public class Estado
    {
        public int id_estado { get; set; }
        public int id_pais { get; set; }
        public string nombre { get; set; }
        public string clave { get; set; }
        public Nullable<long> id_texto { get; set; }
        public virtual ICollection<Ciudad> Ciudad { get; set; }
        public virtual Pais Pais { get; set; }
        public virtual ICollection<Universidades> Universidades { get; set; }
    }
}

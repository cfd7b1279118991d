namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row pairing a classification id with its name.
    /// </summary>
    public class CatalogoClasificacion
    {
        public int id_clasificacion { get; set; }
        public string nombre { get; set; }
    }
}

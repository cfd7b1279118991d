namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row pairing an id_clasificacion with its nombre, shaped like CatalogoClasificacion.
    /// </summary>
    public class Clasificacion_Interpretacion_Kos
    {
        public int id_clasificacion { get; set; }
        public string nombre { get; set; }
    }
}

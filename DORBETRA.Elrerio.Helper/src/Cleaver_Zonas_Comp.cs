namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row with a zone id and optional lower and upper range bounds.
    /// </summary>
    public class Cleaver_Zonas_Comp
    {
        public int id_zona { get; set; }
        public Nullable<int> rango_inf { get; set; }
        public Nullable<int> rango_sup { get; set; }
    }
}

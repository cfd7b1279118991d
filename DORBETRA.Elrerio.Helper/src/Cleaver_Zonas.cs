namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row for a numbered zone with a name, a percentile span from percentil_desde to
    /// percentil_hasta and its calculation type id.
    /// </summary>
    public class Cleaver_Zonas
    {
        public int id_cleaver_zona { get; set; }
        public int zona { get; set; }
        public string nombre_zona { get; set; }
        public double percentil_desde { get; set; }
        public double percentil_hasta { get; set; }
        public int id_tipo_calculo_cleaver { get; set; }
    }
}

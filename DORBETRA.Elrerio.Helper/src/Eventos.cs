namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A company event. Date and time are kept apart and either may be null, as may the company.
    /// </summary>
    public class Eventos
    {
        public int id_evento { get; set; }
        public string titulo { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
        public Nullable<System.TimeSpan> hora { get; set; }
        public string lugar { get; set; }
        public string detalle { get; set; }
        public byte[] fotografia { get; set; }
        public Nullable<int> id_empresa { get; set; }
        public string links_info { get; set; }
        public string url_imagen { get; set; }
    }
}

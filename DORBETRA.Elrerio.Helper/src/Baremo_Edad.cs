/*
 * Data row holding the age bounds for a baremo; either bound may be null.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Baremo_Edad
    {
        public int id_baremo { get; set; }
        public Nullable<int> edad_rango_inf { get; set; }
        public Nullable<int> edad_rango_sup { get; set; }
    }
}

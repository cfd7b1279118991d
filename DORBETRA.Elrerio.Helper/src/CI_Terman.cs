/*
 * Data row mapping the range rango_inf to rango_sup onto a CI value, with each field except the
 * key nullable.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class CI_Terman
    {
        public int id_CI_terman { get; set; }
        public Nullable<int> rango_inf { get; set; }
        public Nullable<int> rango_sup { get; set; }
        public Nullable<int> CI { get; set; }
    }
}

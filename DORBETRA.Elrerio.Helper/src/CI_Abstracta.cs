/*
 * Data row mapping the range rango_inf to rango_sup onto a CI value; every numeric field except
 * the key is nullable.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class CI_Abstracta
    {
        public int id_CI_Abstracta { get; set; }
        public Nullable<int> rango_inf { get; set; }
        public Nullable<int> rango_sup { get; set; }
        public Nullable<int> CI { get; set; }
    }
}

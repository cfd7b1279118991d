/*
 * Holds one payment date for a contract, with a nullable paid flag.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Detalle_Contrato_Pagos
    {
        public int id_detalle { get; set; }
        public int id_contrato { get; set; }
        public System.DateTime fecha_pago { get; set; }
        public Nullable<bool> bit_pagado { get; set; }
    }
}

/*
 * An achievement entry under one summary characteristic: description, indicator, period and place
 * as strings, with an active flag and a reference to the parent characteristic it is listed under.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Resumen_Profesional_Sub_Logros
    {
        public int id_subseccion { get; set; }
        public int id_caracteristica { get; set; }
        public string descripcion_logro { get; set; }
        public string indicador { get; set; }
        public string periodo { get; set; }
        public string lugar { get; set; }
        public bool bit_activo { get; set; }
        public virtual Resumen_Profesional_Seccion_Caracteristica Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
}

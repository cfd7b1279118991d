namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Vacancy status, named by estatus and identified by codigo.
    /// </summary>
    public class Estatus_Vacante
    {
        public int id_estatus { get; set; }
        public string estatus { get; set; }
        public string codigo { get; set; }
    }
}

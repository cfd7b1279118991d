namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Pairs a company with a career and records when it was registered.
    /// </summary>
    public class Empresa_Carreras
    {
        public int id_empresa { get; set; }
        public int id_carrera { get; set; }
        public System.DateTime fecha_registro { get; set; }
    }
}

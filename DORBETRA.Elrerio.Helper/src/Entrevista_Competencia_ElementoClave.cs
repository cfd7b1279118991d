namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Evidence grade given to one key element within an interview competence.
    /// </summary>
    public class Entrevista_Competencia_ElementoClave
    {
        public int id_entrevista_competencia { get; set; }
        public int id_elemento_clave { get; set; }
        public int valor_grado_evidencia { get; set; }
        public bool bit_evaluado { get; set; }
        public System.DateTime fecha_actualizadion { get; set; }
    }
}

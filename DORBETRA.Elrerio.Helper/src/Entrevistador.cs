namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Assigns a person as an interviewer of one vacancy.
    /// </summary>
    public class Entrevistador
    {
        public int id_entrevistador { get; set; }
        public int id_persona { get; set; }
        public int id_vacante { get; set; }
    }
}

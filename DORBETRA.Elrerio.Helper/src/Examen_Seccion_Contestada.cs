namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One questionnaire section answered within a person's exam, with the time spent on it in
    /// seconds.
    /// </summary>
    public class Examen_Seccion_Contestada
    {
        public long id_examen_seccion_contestada { get; set; }
        public long id_examen_persona { get; set; }
        public int id_seccion_cuestionario { get; set; }
        public int id_prueba { get; set; }
        public int tiempo_utilizado_segundos { get; set; }
        public virtual Examen_persona Examen_persona { get; set; }
        public virtual Seccion_Cuestionario Seccion_Cuestionario { get; set; }
    }
}

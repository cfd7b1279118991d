/*
 * Data row holding interview notes text with its creation time, two integer ids (the interview's
 * and the notes') and an optional interviewer id.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Apuntes_Entrevista
    {
        public int Id_entrevista { get; set; }
        public string Apuntes { get; set; }
        public System.DateTime Fecha_Creacion { get; set; }
        public int Id_Apuntes_Entrevista { get; set; }
        public Nullable<int> Id_Entrevistador { get; set; }
    }
}

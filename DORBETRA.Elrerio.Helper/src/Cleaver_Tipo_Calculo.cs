namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data row naming a Cleaver calculation type, with a description and the result rows that
    /// refer to it.
    /// </summary>
    public class Cleaver_Tipo_Calculo
    {
        public int id_tipo_calculo_cleaver { get; set; }
        public string tipo_calculo { get; set; }
        public string descripcion { get; set; }
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
    }
}

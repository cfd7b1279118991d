namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System.Collections.Generic;
    
    public class Cleaver_Tipo_Calculo
    {
        /// <summary>
        /// The collection starts as an empty HashSet, so results can be added without a null check.
        /// </summary>
        public Cleaver_Tipo_Calculo()
        {
            this.Resultado_Examen_Persona_Proceso = new HashSet<Resultado_Examen_Persona_Proceso>();
        }
    
        public int id_tipo_calculo_cleaver { get; set; }
        public string tipo_calculo { get; set; }
        public string descripcion { get; set; }
    
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
    }
}

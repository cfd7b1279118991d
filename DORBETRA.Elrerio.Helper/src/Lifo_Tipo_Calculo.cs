/*
 * Names and describes a calculation type and holds collections of the exam result rows and
 * temporary result rows tied to it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System.Collections.Generic;
    
    public class Lifo_Tipo_Calculo
    {
        /// <summary>
        /// Both collections start as empty HashSets, so they can be read or added to right after
        /// construction.
        /// </summary>
        public Lifo_Tipo_Calculo()
        {
            this.Resultado_Examen_Persona_Proceso = new HashSet<Resultado_Examen_Persona_Proceso>();
            this.Temporal_Resultado_examen_persona = new HashSet<Temporal_Resultado_examen_persona>();
        }
    
        public int id_tipo_calculo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
    
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
        public virtual ICollection<Temporal_Resultado_examen_persona> Temporal_Resultado_examen_persona { get; set; }
    }
}

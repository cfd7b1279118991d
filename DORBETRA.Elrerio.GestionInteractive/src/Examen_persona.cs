/*
 * Represents one questionnaire given to a person as an exam, with scheduling, completion,
 * activity, validity and calculation state. It links to the questionnaire and holds collections of
 * process links, answered sections, indicators and results that other classes point back to
 * through id_examen_persona.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Examen_persona
    {
        /// <summary>
        /// Every collection starts as an empty HashSet, so code can add to or iterate them on a new
        /// instance without a null check; assigning null later would undo that.
        /// </summary>
        public Examen_persona()
        {
            this.Persona_Proceso_Examen = new HashSet<Persona_Proceso_Examen>();
            this.Examen_Seccion_Contestada = new HashSet<Examen_Seccion_Contestada>();
            this.Indicadores = new HashSet<Indicadores>();
            this.Resultado_Examen_Persona_Proceso = new HashSet<Resultado_Examen_Persona_Proceso>();
        }
    
        public long id_examen_persona { get; set; }
        public int id_cuestionario { get; set; }
        public Nullable<System.DateTime> fecha_programacion { get; set; }
        /// <summary>
        /// These flags are nullable bools, so null is a third state separate from false and must be
        /// handled by callers.
        /// </summary>
        public Nullable<bool> completada { get; set; }
        public Nullable<bool> activa { get; set; }
        public Nullable<System.DateTime> fecha_contestado { get; set; }
        /// <summary>
        /// Nullable counters: a null veces_contestado or contador_ediciones is not the same as
        /// zero.
        /// </summary>
        public Nullable<int> veces_contestado { get; set; }
        public Nullable<bool> interactive { get; set; }
        public Nullable<bool> invalido { get; set; }
        public Nullable<bool> calculado { get; set; }
        public Nullable<int> contador_ediciones { get; set; }
    
        public virtual Cuestionario Cuestionario { get; set; }
        public virtual ICollection<Persona_Proceso_Examen> Persona_Proceso_Examen { get; set; }
        public virtual ICollection<Examen_Seccion_Contestada> Examen_Seccion_Contestada { get; set; }
        public virtual ICollection<Indicadores> Indicadores { get; set; }
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
    }
}

/*
 * Holds one record tying a questionnaire to its scheduling, completion, validity and edit-count
 * state, with collections of related sections, indicators, process links and results. Most scalar
 * fields are nullable, so null means unset rather than false or zero.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    public class Examen_persona
    {
        public long id_examen_persona { get; set; }
        /// <summary>
        /// Unlike the flags below, this key can never be null, so it defaults to 0 when unset.
        /// </summary>
        public int id_cuestionario { get; set; }
        public Nullable<System.DateTime> fecha_programacion { get; set; }
        public Nullable<bool> completada { get; set; }
        public Nullable<bool> activa { get; set; }
        public Nullable<System.DateTime> fecha_contestado { get; set; }
        public Nullable<int> veces_contestado { get; set; }
        public Nullable<bool> interactive { get; set; }
        public Nullable<bool> invalido { get; set; }
        public Nullable<bool> calculado { get; set; }
        public Nullable<int> contador_ediciones { get; set; }
        /// <summary>
        /// These members are virtual so a derived class can override them. No constructor here
        /// fills the collections, so on a new instance they start out null.
        /// </summary>
        public virtual Cuestionario Cuestionario { get; set; }
        public virtual ICollection<Persona_Proceso_Examen> Persona_Proceso_Examen { get; set; }
        public virtual ICollection<Examen_Seccion_Contestada> Examen_Seccion_Contestada { get; set; }
        public virtual ICollection<Indicadores> Indicadores { get; set; }
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
    }
}

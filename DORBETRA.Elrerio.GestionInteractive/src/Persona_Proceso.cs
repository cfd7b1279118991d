/*
 * Persona_Proceso is one person's run through a vacancy. It carries status keys, a registration
 * time, counters and flags, plus collections of exams, interviews, competency, course and
 * recommendation results, indicators, history and bilingual records. The constructor sets up every
 * collection empty, so results can be attached to a new process straight away. Elsewhere, these
 * collections' element types refer back through their id_persona_proceso and Persona_Proceso
 * members.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Persona_Proceso
    {
        /// <summary>
        /// Each collection gets its own empty HashSet, so adding to one never affects another.
        /// Because the setters stay public, a caller can still null a collection out.
        /// </summary>
        public Persona_Proceso()
        {
            this.Persona_Proceso_Examen = new HashSet<Persona_Proceso_Examen>();
            this.PersonaProcesoPuestoEx = new HashSet<PersonaProcesoPuestoEx>();
            this.Historia_Persona_Proceso = new HashSet<Historia_Persona_Proceso>();
            this.Resultado_Competencia_Persona_Proceso = new HashSet<Resultado_Competencia_Persona_Proceso>();
            this.Indicadores = new HashSet<Indicadores>();
            this.Resultado_Examen_Persona_Proceso = new HashSet<Resultado_Examen_Persona_Proceso>();
            this.Persona_Proceso_Entrevista = new HashSet<Persona_Proceso_Entrevista>();
            this.Resumen_Profesional_Seccion_Caracteristica = new HashSet<Resumen_Profesional_Seccion_Caracteristica>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
            this.Resultado_Curso_Tecnico_Proceso = new HashSet<Resultado_Curso_Tecnico_Proceso>();
            this.Persona_Proceso_Bilingue = new HashSet<Persona_Proceso_Bilingue>();
        }
    
        public int id_persona_proceso { get; set; }
        /// <summary>
        /// The class has id_persona but no Persona reference, so the person is reached only through
        /// this key.
        /// </summary>
        public int id_persona { get; set; }
        /// <summary>
        /// id_puesto may be null while id_vacante is required, so a process can exist without a
        /// position but not without a vacancy.
        /// </summary>
        public Nullable<int> id_puesto { get; set; }
        public int id_vacante { get; set; }
        public Nullable<int> id_reclutador { get; set; }
        public int id_estatus_persona { get; set; }
        public int id_estatus_proceso { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// envio_datos is an int, not a bool, so its values aren't limited to 0 and 1 by the type.
        /// </summary>
        public int envio_datos { get; set; }
        /// <summary>
        /// bit_contado and the later bit_ flags can be null, which differs from false, but
        /// bit_recordado always holds true or false.
        /// </summary>
        public Nullable<bool> bit_contado { get; set; }
        public bool bit_recordado { get; set; }
        public string Dictamen { get; set; }
        public Nullable<bool> bit_Evidencia { get; set; }
        public Nullable<bool> bit_EvidenciaReq { get; set; }
        public Nullable<bool> bit_Interno { get; set; }
    
        public virtual ICollection<Persona_Proceso_Examen> Persona_Proceso_Examen { get; set; }
        public virtual ICollection<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual ICollection<Historia_Persona_Proceso> Historia_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso { get; set; }
        public virtual ICollection<Indicadores> Indicadores { get; set; }
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
        public virtual ICollection<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista { get; set; }
        public virtual ICollection<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual ICollection<Persona_Proceso_Bilingue> Persona_Proceso_Bilingue { get; set; }
    }
}

/*
 * Entity record for one person's run in a process. It is tied by ids to a person and a vacancy,
 * and optionally to a position and a recruiter, and it carries status ids, a counter and flags.
 * The constructor gives each collection an empty HashSet, so interview, exam, result, history and
 * user-link records can be attached right away. Three indicator types are single references while
 * Indicadores is a collection, so code that reads indicators must handle both shapes.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona_Proceso
    {
        /// <summary>
        /// Only the collections are created here. The single references stay null until assigned.
        /// </summary>
        public Persona_Proceso()
        {
            this.Historia_Persona_Proceso = new HashSet<Historia_Persona_Proceso>();
            this.Indicadores = new HashSet<Indicadores>();
            this.Persona_Proceso_Entrevista = new HashSet<Persona_Proceso_Entrevista>();
            this.Persona_Proceso_Examen = new HashSet<Persona_Proceso_Examen>();
            this.Persona_Proceso_Bilingue = new HashSet<Persona_Proceso_Bilingue>();
            this.Persona_Usuario = new HashSet<Persona_Usuario>();
            this.PersonaProcesoPuestoEx = new HashSet<PersonaProcesoPuestoEx>();
            this.Resultado_Competencia_Persona_Proceso = new HashSet<Resultado_Competencia_Persona_Proceso>();
            this.Resultado_Curso_Desarrollo_Personal = new HashSet<Resultado_Curso_Desarrollo_Personal>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
            this.Resultado_Curso_Tecnico_Proceso = new HashSet<Resultado_Curso_Tecnico_Proceso>();
            this.Resultado_Examen_Persona_Proceso = new HashSet<Resultado_Examen_Persona_Proceso>();
            this.Resultado_Lectura_Persona_Proceso = new HashSet<Resultado_Lectura_Persona_Proceso>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Resumen_Profesional_Seccion_Caracteristica = new HashSet<Resumen_Profesional_Seccion_Caracteristica>();
        }

        public int id_persona_proceso { get; set; }
        public int id_persona { get; set; }
        /// <summary>
        /// id_puesto is nullable but id_vacante is not, so every row needs a vacancy id while the
        /// position may be missing.
        /// </summary>
        public Nullable<int> id_puesto { get; set; }
        public int id_vacante { get; set; }
        public Nullable<int> id_reclutador { get; set; }
        /// <summary>
        /// Both status values are plain ints with no reference property in this class, so nothing
        /// here checks what they point to.
        /// </summary>
        public int id_estatus_persona { get; set; }
        public int id_estatus_proceso { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// envio_datos is an int rather than a flag, so it can hold more than two states, and it
        /// defaults to 0.
        /// </summary>
        public int envio_datos { get; set; }
        /// <summary>
        /// bit_contado and the two bit_Evidencia fields are nullable and can stay unset, while
        /// bit_recordado is a plain bool that defaults to false.
        /// </summary>
        public Nullable<bool> bit_contado { get; set; }
        public bool bit_recordado { get; set; }
        public string Dictamen { get; set; }
        public Nullable<bool> bit_Evidencia { get; set; }
        public Nullable<bool> bit_EvidenciaReq { get; set; }
        public Nullable<bool> bit_Interno { get; set; }
        public virtual ICollection<Historia_Persona_Proceso> Historia_Persona_Proceso { get; set; }
        public virtual ICollection<Indicadores> Indicadores { get; set; }
        /// <summary>
        /// These single references are null until assigned and hold at most one record each, unlike
        /// the Indicadores collection above.
        /// </summary>
        public virtual Indicadores_Competencias Indicadores_Competencias { get; set; }
        public virtual Indicadores_Entrevista Indicadores_Entrevista { get; set; }
        public virtual Indicadores_Psicometria Indicadores_Psicometria { get; set; }
        public virtual ICollection<Persona_Proceso_Entrevista> Persona_Proceso_Entrevista { get; set; }
        public virtual ICollection<Persona_Proceso_Examen> Persona_Proceso_Examen { get; set; }
        public virtual ICollection<Persona_Proceso_Bilingue> Persona_Proceso_Bilingue { get; set; }
        public virtual ICollection<Persona_Usuario> Persona_Usuario { get; set; }
        public virtual ICollection<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual ICollection<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Curso_Desarrollo_Personal> Resultado_Curso_Desarrollo_Personal { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual ICollection<Resultado_Examen_Persona_Proceso> Resultado_Examen_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Resumen_Profesional_Seccion_Caracteristica> Resumen_Profesional_Seccion_Caracteristica { get; set; }
    }
}

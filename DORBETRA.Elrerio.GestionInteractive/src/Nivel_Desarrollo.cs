/*
 * Represents a company's development level with a name and an optional text id. It gathers the
 * score bands, recommendation and course results, and course assignments linked to it.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Nivel_Desarrollo
    {
        /// <summary>
        /// All four collections start empty, so code can add related rows to a new level without
        /// null checks.
        /// </summary>
        public Nivel_Desarrollo()
        {
            this.Nivel_Desarrollo_Puntuacion = new HashSet<Nivel_Desarrollo_Puntuacion>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Curso_Nivel_Organizacional = new HashSet<Curso_Nivel_Organizacional>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
        }
    
        public int id_nivel_desarrollo { get; set; }
        public int id_empresa { get; set; }
        public string nombre_nivel_desarrollo { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        /// <summary>
        /// These Nivel_Desarrollo_Puntuacion rows hold the profile range and the lower and upper
        /// gap values tied to this level.
        /// </summary>
        public virtual ICollection<Nivel_Desarrollo_Puntuacion> Nivel_Desarrollo_Puntuacion { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

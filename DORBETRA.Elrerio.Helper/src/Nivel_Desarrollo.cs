/*
 * Data class for a Nivel_Desarrollo row belonging to an Empresa: a name and an optional text id
 * with its Texto reference. It also has seven virtual collections that hold score ranges,
 * recommendations, course and reading results, and per-level course and reading links.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Nivel_Desarrollo
    {
        /// <summary>
        /// All seven collections start as empty HashSets, so code that builds a new instance can
        /// add children without null checks. Replacing a set through its setter removes that
        /// guarantee.
        /// </summary>
        public Nivel_Desarrollo()
        {
            this.Nivel_Desarrollo_Puntuacion = new HashSet<Nivel_Desarrollo_Puntuacion>();
            this.Recomendacion_Desarrollo_Nivel_Organizacional = new HashSet<Recomendacion_Desarrollo_Nivel_Organizacional>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
            this.Resultado_Lectura_Persona_Proceso = new HashSet<Resultado_Lectura_Persona_Proceso>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Curso_Nivel_Organizacional = new HashSet<Curso_Nivel_Organizacional>();
            this.Lectura_Nivel_Organizacional = new HashSet<Lectura_Nivel_Organizacional>();
        }
    
        public int id_nivel_desarrollo { get; set; }
        public int id_empresa { get; set; }
        public string nombre_nivel_desarrollo { get; set; }
        /// <summary>
        /// Nullable long, so a level may have no Texto. The Texto reference below is left null in
        /// that case.
        /// </summary>
        public Nullable<long> id_texto { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual ICollection<Nivel_Desarrollo_Puntuacion> Nivel_Desarrollo_Puntuacion { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

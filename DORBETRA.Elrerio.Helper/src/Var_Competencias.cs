/*
 * Holds one competency record made of scalar fields, seventeen collections and two Texto
 * references to related objects. The constructor fills every collection with an empty HashSet, so
 * a new instance can take related items at once, while Texto and Texto1 stay null until assigned.
 * The class has no logic of its own, and because it is partial, other partial declarations may add
 * members.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Var_Competencias
    {
        public Var_Competencias()
        {
            // Each constructor call creates new sets, so no two instances share a collection.
            this.Detalle_Competencias = new HashSet<Detalle_Competencias>();
            this.Elemento_Clave = new HashSet<Elemento_Clave>();
            this.Descriptor_Competencia = new HashSet<Descriptor_Competencia>();
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
            this.Resultado_Competencia_Persona_Proceso = new HashSet<Resultado_Competencia_Persona_Proceso>();
            this.Temporal_Resultado_Competencia_Persona = new HashSet<Temporal_Resultado_Competencia_Persona>();
            this.Modelo_Competencias = new HashSet<Modelo_Competencias>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
            this.Resultado_Lectura_Persona_Proceso = new HashSet<Resultado_Lectura_Persona_Proceso>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Rango_Cleaver_Equivalente_Comp = new HashSet<Rango_Cleaver_Equivalente_Comp>();
            this.Recomendacion_Desarrollo_Nivel_Organizacional = new HashSet<Recomendacion_Desarrollo_Nivel_Organizacional>();
            this.Curso_Nivel_Organizacional = new HashSet<Curso_Nivel_Organizacional>();
            this.Lectura_Nivel_Organizacional = new HashSet<Lectura_Nivel_Organizacional>();
            this.Variable_Cleaver_Configuracion_Comp = new HashSet<Variable_Cleaver_Configuracion_Comp>();
            this.Variable_Configuracion_Comp = new HashSet<Variable_Configuracion_Comp>();
            this.Entrevista_VarCompetencias = new HashSet<Entrevista_VarCompetencias>();
        }
    
        public int id_var_competencia { get; set; }
        public Nullable<int> id_tipo_competencia { get; set; }
        /// <summary>
        /// nombre, name, descripcion and description are four independent strings that all start
        /// null, and setting one of a pair leaves the other unchanged.
        /// </summary>
        public string nombre { get; set; }
        public string name { get; set; }
        public string descripcion { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Nullable bools have three states: the comparison `bit_Generica == true` treats null as
        /// false, while reading `.Value` on null throws InvalidOperationException.
        /// </summary>
        public Nullable<bool> bit_Generica { get; set; }
        public Nullable<bool> bit_adicional { get; set; }
        public string code { get; set; }
        /// <summary>
        /// Setting id_texto or id_texto_desc does not change Texto or Texto1, nor the reverse, and
        /// this class holds no code that keeps them in step.
        /// </summary>
        public Nullable<long> id_texto { get; set; }
        public Nullable<long> id_texto_desc { get; set; }
    
        public virtual ICollection<Detalle_Competencias> Detalle_Competencias { get; set; }
        public virtual ICollection<Elemento_Clave> Elemento_Clave { get; set; }
        public virtual ICollection<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual ICollection<Resultado_Competencia_Persona_Proceso> Resultado_Competencia_Persona_Proceso { get; set; }
        public virtual ICollection<Temporal_Resultado_Competencia_Persona> Temporal_Resultado_Competencia_Persona { get; set; }
        public virtual ICollection<Modelo_Competencias> Modelo_Competencias { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Rango_Cleaver_Equivalente_Comp> Rango_Cleaver_Equivalente_Comp { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional { get; set; }
        public virtual ICollection<Variable_Cleaver_Configuracion_Comp> Variable_Cleaver_Configuracion_Comp { get; set; }
        public virtual ICollection<Variable_Configuracion_Comp> Variable_Configuracion_Comp { get; set; }
        /// <summary>
        /// Texto and Texto1 share one type, and only their names tell them apart here.
        /// </summary>
        public virtual Texto Texto { get; set; }
        public virtual Texto Texto1 { get; set; }
        /// <summary>
        /// Entrevista_VarCompetencias is declared after the two Texto references but is still one
        /// of the seventeen collections the constructor initializes.
        /// </summary>
        public virtual ICollection<Entrevista_VarCompetencias> Entrevista_VarCompetencias { get; set; }
    }
}

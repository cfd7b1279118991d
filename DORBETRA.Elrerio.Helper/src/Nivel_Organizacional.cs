/*
 * Data class for a Nivel_Organizacional row: name, description, flags, audit fields and an
 * optional id_nivel_basado. It also holds seventeen virtual collections of rows that refer to the
 * level, covering positions, history, competency descriptors and interpretations, color ranges,
 * course, reading and recommendation results, and model links. The class has no logic: it only
 * carries values and relationships for whoever loads or saves it.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Nivel_Organizacional
    {
        /// <summary>
        /// Every collection, including both Puesto sets, starts as an empty HashSet. A freshly
        /// built level can therefore be filled or iterated without null checks. Sets drop an
        /// element only if the element type's equality reports it as equal to one already present.
        /// </summary>
        public Nivel_Organizacional()
        {
            this.Empresa_Nivel_Org = new HashSet<Empresa_Nivel_Org>();
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Puesto = new HashSet<Puesto>();
            // Puesto1 is a second, separate collection of Puesto rows, independent of Puesto
            // above. Adding a row to one does not add it to the other.
            this.Puesto1 = new HashSet<Puesto>();
            this.Descriptor_Competencia = new HashSet<Descriptor_Competencia>();
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
            this.Rango_Color = new HashSet<Rango_Color>();
            this.Resultado_Curso_Desarrollo_Personal = new HashSet<Resultado_Curso_Desarrollo_Personal>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
            this.Resultado_Lectura_Persona_Proceso = new HashSet<Resultado_Lectura_Persona_Proceso>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Recomendacion_Desarrollo_Nivel_Organizacional = new HashSet<Recomendacion_Desarrollo_Nivel_Organizacional>();
            this.Curso_Nivel_Organizacional = new HashSet<Curso_Nivel_Organizacional>();
            this.Baremo_Equivalente_Nivel = new HashSet<Baremo_Equivalente_Nivel>();
            this.Historia_Nivel_Organizacional = new HashSet<Historia_Nivel_Organizacional>();
            this.Lectura_Nivel_Organizacional = new HashSet<Lectura_Nivel_Organizacional>();
            this.Modelo_Competencias_Nivel = new HashSet<Modelo_Competencias_Nivel>();
        }
    
        public int id_nivel_organizacional { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// bit_generico is a nullable bool, so it has three states: true, false and unset.
        /// </summary>
        public Nullable<bool> bit_generico { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        /// <summary>
        /// Unlike the nullable bool flags around it, bit_publico is a non-nullable int. It defaults
        /// to 0 and accepts any integer.
        /// </summary>
        public int bit_publico { get; set; }
        /// <summary>
        /// A nullable int with no matching navigation property in this class, so only the raw id is
        /// available here.
        /// </summary>
        public Nullable<int> id_nivel_basado { get; set; }
        public Nullable<bool> bilingue { get; set; }
    
        public virtual ICollection<Empresa_Nivel_Org> Empresa_Nivel_Org { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto1 { get; set; }
        public virtual ICollection<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual ICollection<Rango_Color> Rango_Color { get; set; }
        public virtual ICollection<Resultado_Curso_Desarrollo_Personal> Resultado_Curso_Desarrollo_Personal { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Lectura_Persona_Proceso> Resultado_Lectura_Persona_Proceso { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Recomendacion_Desarrollo_Nivel_Organizacional> Recomendacion_Desarrollo_Nivel_Organizacional { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Baremo_Equivalente_Nivel> Baremo_Equivalente_Nivel { get; set; }
        public virtual ICollection<Historia_Nivel_Organizacional> Historia_Nivel_Organizacional { get; set; }
        public virtual ICollection<Lectura_Nivel_Organizacional> Lectura_Nivel_Organizacional { get; set; }
        public virtual ICollection<Modelo_Competencias_Nivel> Modelo_Competencias_Nivel { get; set; }
    }
}

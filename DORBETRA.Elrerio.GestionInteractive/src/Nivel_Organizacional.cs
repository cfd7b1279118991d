/*
 * Represents an organizational level with its name, description, flags and creation and
 * modification audit fields. It exposes the positions, histories, descriptors, interpretations,
 * results, courses and company assignments that reference it. Every collection is created empty in
 * the constructor, so a new instance can be filled before saving.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Nivel_Organizacional
    {
        public Nivel_Organizacional()
        {
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Puesto = new HashSet<Puesto>();
            // Puesto and Puesto1 both hold Puesto rows, which suggests two separate relations from
            // Puesto to this level. Nothing here says which relation fills which collection.
            this.Puesto1 = new HashSet<Puesto>();
            this.Descriptor_Competencia = new HashSet<Descriptor_Competencia>();
            this.Interpretacion_Competencias = new HashSet<Interpretacion_Competencias>();
            this.Resultado_Recomendacion_Persona_Proceso = new HashSet<Resultado_Recomendacion_Persona_Proceso>();
            this.Curso_Nivel_Organizacional = new HashSet<Curso_Nivel_Organizacional>();
            this.Resultado_Curso_Persona_Proceso = new HashSet<Resultado_Curso_Persona_Proceso>();
            this.Empresa_Nivel_Org = new HashSet<Empresa_Nivel_Org>();
        }
    
        public int id_nivel_organizacional { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<bool> bit_generico { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<int> id_persona_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modificacion { get; set; }
        /// <summary>
        /// Unlike bit_generico and bilingue, this flag is a non-nullable int, so it always has a
        /// value, 0 by default.
        /// </summary>
        public int bit_publico { get; set; }
        /// <summary>
        /// This is an optional id, null when unset. Nothing in this class links it to another
        /// Nivel_Organizacional.
        /// </summary>
        public Nullable<int> id_nivel_basado { get; set; }
        public Nullable<bool> bilingue { get; set; }
    
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto { get; set; }
        public virtual ICollection<Puesto> Puesto1 { get; set; }
        public virtual ICollection<Descriptor_Competencia> Descriptor_Competencia { get; set; }
        public virtual ICollection<Interpretacion_Competencias> Interpretacion_Competencias { get; set; }
        public virtual ICollection<Resultado_Recomendacion_Persona_Proceso> Resultado_Recomendacion_Persona_Proceso { get; set; }
        public virtual ICollection<Curso_Nivel_Organizacional> Curso_Nivel_Organizacional { get; set; }
        public virtual ICollection<Resultado_Curso_Persona_Proceso> Resultado_Curso_Persona_Proceso { get; set; }
        /// <summary>
        /// Empresa_Nivel_Org rows connect this level to companies. Nivel_Configuracion_Comp and
        /// Nivel_Configuracion_Psi rows reference those pairs.
        /// </summary>
        public virtual ICollection<Empresa_Nivel_Org> Empresa_Nivel_Org { get; set; }
    }
}

/*
 * Holds one position record and a small two-field result type as plain data with no logic beyond
 * construction. Puesto keeps its own values as scalar properties, such as ids, code, name, dates
 * and flags. Related objects appear either as single references or as collections. The constructor
 * gives each of the 14 collection properties an empty HashSet, so a new instance can be enumerated
 * or added to straight away. Single references start as null.
 */
using System;
using System.Collections.Generic;

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Puesto
    {
        /// <summary>
        /// Each collection is replaced rather than cleared, so any earlier contents are lost.
        /// Setters can still assign another collection or null later.
        /// </summary>
        public Puesto()
        {
            this.Historia_Puesto = new HashSet<Historia_Puesto>();
            this.Historia_Puesto1 = new HashSet<Historia_Puesto>();
            this.Historia_Vacante = new HashSet<Historia_Vacante>();
            this.Persona_Puesto = new HashSet<Persona_Puesto>();
            this.PersonaProcesoPuestoEx = new HashSet<PersonaProcesoPuestoEx>();
            // Puesto1 holds objects of this same type, and Puesto2 is a single reference of this
            // type, so instances can link to one another. Nothing here ties either property to
            // id_puesto_superior.
            this.Puesto1 = new HashSet<Puesto>();
            this.Empresa = new HashSet<Empresa>();
            this.Puesto_Configuracion_Psi = new HashSet<Puesto_Configuracion_Psi>();
            this.Curso_Tecnico = new HashSet<Curso_Tecnico>();
            this.Resultado_Curso_Tecnico_Proceso = new HashSet<Resultado_Curso_Tecnico_Proceso>();
            this.Historia_Puesto_Temporal = new HashSet<Historia_Puesto_Temporal>();
            this.Puesto_Temporal = new HashSet<Puesto_Temporal>();
            this.Requisicion = new HashSet<Requisicion>();
            this.Segmento = new HashSet<Segmento>();
        }
    
        /// <summary>
        /// Plain int ids read 0 on a new instance, while the Nullable&lt;int&gt; ids read null. So
        /// id_perfil and id_estatus_puesto can never be null.
        /// </summary>
        public int id_puesto { get; set; }
        public int id_perfil { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_grupo_puesto { get; set; }
        public Nullable<int> id_elemento_ua { get; set; }
        public int id_estatus_puesto { get; set; }
        public Nullable<int> id_puesto_superior { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<int> id_persona_actualiza { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// bit_generico is a nullable bool, but bit_publico is an int, so its type does not limit
        /// it to 0 and 1.
        /// </summary>
        public Nullable<bool> bit_generico { get; set; }
        public int bit_publico { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        /// <summary>
        /// No navigation property is kept in step with its id by this class; assigning Perfil
        /// leaves id_perfil unchanged, and the reverse holds as well.
        /// </summary>
        public virtual Elemento_Unidad_Administrativa Elemento_Unidad_Administrativa { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto { get; set; }
        public virtual ICollection<Historia_Puesto> Historia_Puesto1 { get; set; }
        public virtual ICollection<Historia_Vacante> Historia_Vacante { get; set; }
        public virtual Perfil Perfil { get; set; }
        public virtual ICollection<Persona_Puesto> Persona_Puesto { get; set; }
        public virtual ICollection<PersonaProcesoPuestoEx> PersonaProcesoPuestoEx { get; set; }
        public virtual ICollection<Puesto> Puesto1 { get; set; }
        public virtual Puesto Puesto2 { get; set; }
        public virtual ICollection<Empresa> Empresa { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        /// <summary>
        /// Paired references of one type, such as Nivel_Organizacional and Nivel_Organizacional1,
        /// are independent properties that may hold different objects.
        /// </summary>
        public virtual Nivel_Organizacional Nivel_Organizacional1 { get; set; }
        public virtual ICollection<Puesto_Configuracion_Psi> Puesto_Configuracion_Psi { get; set; }
        public virtual ICollection<Curso_Tecnico> Curso_Tecnico { get; set; }
        public virtual ICollection<Resultado_Curso_Tecnico_Proceso> Resultado_Curso_Tecnico_Proceso { get; set; }
        public virtual Grupo_Puestos Grupo_Puestos { get; set; }
        public virtual Grupo_Puestos Grupo_Puestos1 { get; set; }
        public virtual ICollection<Historia_Puesto_Temporal> Historia_Puesto_Temporal { get; set; }
        public virtual Puesto_Estatus Puesto_Estatus { get; set; }
        public virtual Puesto_Estatus Puesto_Estatus1 { get; set; }
        public virtual ICollection<Puesto_Temporal> Puesto_Temporal { get; set; }
        public virtual ICollection<Requisicion> Requisicion { get; set; }
        public virtual ICollection<Segmento> Segmento { get; set; }
        public virtual Texto Texto { get; set; }
        public virtual Persona Persona { get; set; }
        public virtual Persona Persona1 { get; set; }
        public virtual Persona Persona2 { get; set; }
    }

    public partial class PuestoSel_Result
    {
        /// <summary>
        /// PuestoSel_Result pairs an int ItemId with a string TextId and has no link to Puesto.
        /// </summary>
        public int ItemId { get; set; }
        public string TextId { get; set; }
    }
}

/*
 * Holds one vacancy record as plain properties plus references to related objects. The constructor
 * gives each of the eight collection properties an empty HashSet, so code can add related items
 * right after `new Vacante()` without a null check. The four single references (Estatus_Vacante,
 * Requisicion, Persona, Persona1) start as null until assigned. No method here reads or changes
 * state; values only pass in and out through the properties.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Vacante
    {
        public Vacante()
        {
            // HashSet compares items by reference unless the item type overrides Equals, so adding
            // the same object twice leaves one entry.
            this.Historia_Reclutador = new HashSet<Historia_Reclutador>();
            this.Historia_Vacante = new HashSet<Historia_Vacante>();
            this.Persona_Puesto = new HashSet<Persona_Puesto>();
            this.Persona_Usuario = new HashSet<Persona_Usuario>();
            this.Reclutador = new HashSet<Reclutador>();
            this.Entrevistador = new HashSet<Entrevistador>();
            this.Historia_Entrevistador = new HashSet<Historia_Entrevistador>();
            this.Vacante_Perfil_Cleaver_Historico = new HashSet<Vacante_Perfil_Cleaver_Historico>();
        }
    
        public int id_vacante { get; set; }
        /// <summary>
        /// The nullable ids (id_puesto, id_responsable, id_jefe_vacante, id_requisicion) can be
        /// null, while id_estatus and id_empresa are plain ints that read 0 on a fresh object.
        /// </summary>
        public Nullable<int> id_puesto { get; set; }
        public int id_estatus { get; set; }
        public Nullable<int> id_responsable { get; set; }
        public Nullable<int> id_jefe_vacante { get; set; }
        public System.DateTime fecha_activacion { get; set; }
        public Nullable<System.DateTime> fecha_meta { get; set; }
        public string observacion { get; set; }
        public bool fast_tracking { get; set; }
        public Nullable<int> id_requisicion { get; set; }
        public bool bit_evento { get; set; }
        public bool bit_publico { get; set; }
        public int id_empresa { get; set; }
        public bool bit_default { get; set; }
        /// <summary>
        /// A byte holds 0 to 255, so assigning an int such as 300 needs an explicit cast, and in an
        /// unchecked context it stores 300 - 256 = 44.
        /// </summary>
        public byte Nivel { get; set; }
        public bool Eliminado { get; set; }
        public int IdPadre { get; set; }
    
        public virtual Estatus_Vacante Estatus_Vacante { get; set; }
        public virtual ICollection<Historia_Reclutador> Historia_Reclutador { get; set; }
        public virtual ICollection<Historia_Vacante> Historia_Vacante { get; set; }
        public virtual ICollection<Persona_Puesto> Persona_Puesto { get; set; }
        public virtual ICollection<Persona_Usuario> Persona_Usuario { get; set; }
        public virtual ICollection<Reclutador> Reclutador { get; set; }
        public virtual ICollection<Entrevistador> Entrevistador { get; set; }
        public virtual ICollection<Historia_Entrevistador> Historia_Entrevistador { get; set; }
        public virtual Requisicion Requisicion { get; set; }
        public virtual ICollection<Vacante_Perfil_Cleaver_Historico> Vacante_Perfil_Cleaver_Historico { get; set; }
        /// <summary>
        /// Persona and Persona1 are both of type Persona, and nothing in this class ties either one
        /// to id_responsable or id_jefe_vacante.
        /// </summary>
        public virtual Persona Persona { get; set; }
        public virtual Persona Persona1 { get; set; }
    }
}

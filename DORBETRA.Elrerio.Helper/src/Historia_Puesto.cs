/*
 * Snapshot of a post: company, profile, level, optional group and unit, status, optional superior
 * post, code, name, description, audit fields and revision status. It holds a reference for each
 * related record, including two Puesto and two Persona references. Required history bounds close
 * the record.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Puesto
    {
        public int id_historia_puesto { get; set; }
        public int id_puesto { get; set; }
        public int id_empresa { get; set; }
        public int id_perfil { get; set; }
        public int id_nivel_organizacional { get; set; }
        public Nullable<int> id_grupo_puesto { get; set; }
        public Nullable<int> id_elemento_ua { get; set; }
        public int id_estatus_puesto { get; set; }
        /// <summary>
        /// Nullable, so a post with no superior stores null here.
        /// </summary>
        public Nullable<int> id_puesto_superior { get; set; }
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<int> id_persona_actualiza { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// estatus_revision is a free string kept apart from the numeric id_estatus_puesto.
        /// </summary>
        public string estatus_revision { get; set; }
        /// <summary>
        /// Unlike the nullable generic flags in some sibling snapshots, this one is a plain bool
        /// that defaults to false.
        /// </summary>
        public bool bit_generico { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Perfil Perfil { get; set; }
        public virtual Elemento_Unidad_Administrativa Elemento_Unidad_Administrativa { get; set; }
        /// <summary>
        /// Two Puesto references appear here, and the code does not show which of id_puesto and
        /// id_puesto_superior each one follows.
        /// </summary>
        public virtual Puesto Puesto { get; set; }
        public virtual Puesto Puesto1 { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Grupo_Puestos Grupo_Puestos { get; set; }
        public virtual Puesto_Estatus Puesto_Estatus { get; set; }
        /// <summary>
        /// Likewise, the two Persona references are not tied here to id_persona_crea or
        /// id_persona_actualiza.
        /// </summary>
        public virtual Persona Persona { get; set; }
        public virtual Persona Persona1 { get; set; }
    }
}

/*
 * Holds one history row of a puesto: company, profile, level, optional group, unit element,
 * status, superior, creator and updater, with code, name, description and review status. Start and
 * end dates are both required.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public partial class Historia_Puesto
    {
        public int id_historia_puesto { get; set; }
        /// <summary>
        /// Both id_puesto and id_puesto_superior point at Puesto, and the names Puesto and Puesto1
        /// don't say which id each follows; check the mapping before using one.
        /// </summary>
        public int id_puesto { get; set; }
        public int id_empresa { get; set; }
        public int id_perfil { get; set; }
        public int id_nivel_organizacional { get; set; }
        public Nullable<int> id_grupo_puesto { get; set; }
        public Nullable<int> id_elemento_ua { get; set; }
        public int id_estatus_puesto { get; set; }
        public Nullable<int> id_puesto_superior { get; set; }
        /// <summary>
        /// Likewise Persona and Persona1 pair with the creator and updater ids in an order these
        /// names don't reveal.
        /// </summary>
        public Nullable<int> id_persona_crea { get; set; }
        public Nullable<int> id_persona_actualiza { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        public Nullable<System.DateTime> fecha_creacion { get; set; }
        public Nullable<System.DateTime> fecha_actualizacion { get; set; }
        /// <summary>
        /// A free string; this class enforces no set of allowed values.
        /// </summary>
        public string estatus_revision { get; set; }
        public bool bit_generico { get; set; }
        public System.DateTime inicio_historico { get; set; }
        public System.DateTime fin_historico { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual Puesto Puesto1 { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Persona Persona { get; set; }
        public virtual Persona Persona1 { get; set; }
    }
}

/*
 * Snapshot of a temporary post with a single fecha rather than a start and end pair. It links to
 * the creating Empresa, the updating Usuario, the optional Puesto and its Puesto_Temporal, and
 * holds three profile strings.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Puesto_Temporal
    {
        public int id_historia_puesto_temporal { get; set; }
        public int id_puesto_temporal { get; set; }
        public int id_empresa_crea { get; set; }
        public int id_usuario_actualiza { get; set; }
        public string codigo { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// id_puesto and id_elemento_ua are optional, while id_nivel_organizacional is required.
        /// </summary>
        public Nullable<int> id_puesto { get; set; }
        public Nullable<int> id_elemento_ua { get; set; }
        public int id_nivel_organizacional { get; set; }
        /// <summary>
        /// perfilPSI, perfilCOMP and perfilQuest are stored as raw strings, and nothing here parses
        /// them.
        /// </summary>
        public string perfilPSI { get; set; }
        public string perfilCOMP { get; set; }
        public string perfilQuest { get; set; }
        /// <summary>
        /// estatus is a string held beside a Puesto_Temporal_Estatus reference, and no link between
        /// the two is set here.
        /// </summary>
        public string estatus { get; set; }
        public System.DateTime fecha { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Puesto_Temporal_Estatus Puesto_Temporal_Estatus { get; set; }
        public virtual Puesto Puesto { get; set; }
        public virtual Puesto_Temporal Puesto_Temporal { get; set; }
        public virtual Usuario Usuario { get; set; }
    }
}

/*
 * Records a document-sharing setting for a company role: who registered and last changed it, when,
 * and whether it is active.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Configuracion_Compartir_Documentos
    {
        public int id_configuracion_compartir { get; set; }
        public int id_empresa { get; set; }
        public string codigo_rol { get; set; }
        public string nombre_rol { get; set; }
        public int id_usuario_registra { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// The modifying user and date are nullable, so a row that was never changed has nulls
        /// here. Usuario and Usuario1 are two separate user references.
        /// </summary>
        public Nullable<int> id_usuario_modifica { get; set; }
        public Nullable<System.DateTime> fecha_modifica { get; set; }
        public bool bit_activo { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Usuario Usuario { get; set; }
        public virtual Usuario Usuario1 { get; set; }
    }
}

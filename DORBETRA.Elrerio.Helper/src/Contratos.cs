/*
 * Holds a company contract under a licence type, with seller and contact details, dates,
 * evaluation counts, and active and cancelled flags.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Contratos
    {
        public int id_contrato { get; set; }
        public int id_tipo_licencia { get; set; }
        public int id_empresa { get; set; }
        public string nombre_vendedor { get; set; }
        public string email_vendedor { get; set; }
        public string telefono_vendedor { get; set; }
        public string primer_nombre_contacto { get; set; }
        public string segundo_nombre_contacto { get; set; }
        public string apellido_paterno_contacto { get; set; }
        public string apellido_materno_contacto { get; set; }
        public string email_contacto { get; set; }
        public string telefono_contacto { get; set; }
        /// <summary>
        /// The dates, the evaluation counts and bit_activo are all strings here, so any arithmetic
        /// or comparison on them needs parsing by the caller.
        /// </summary>
        public string fecha_registro { get; set; }
        public string fecha_inicio { get; set; }
        public string fecha_vencimiento { get; set; }
        public string fecha_vencimiento_temporal { get; set; }
        public string no_evaluaciones_contratadas { get; set; }
        public string no_evaluaciones_disponibles { get; set; }
        public string bit_activo { get; set; }
        /// <summary>
        /// By contrast, bit_cancelado is a nullable bool and usuarios_concurrentes is a nullable
        /// int.
        /// </summary>
        public Nullable<bool> bit_cancelado { get; set; }
        public Nullable<int> usuarios_concurrentes { get; set; }
    
        public virtual Empresa Empresa { get; set; }
        public virtual Tipo_Licencia Tipo_Licencia { get; set; }
    }
}

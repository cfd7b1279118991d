namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Contratos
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
        /// These dates, the evaluation counts and bit_activo are typed as strings, so comparing or
        /// adding them needs parsing first, and an empty string parses as neither a date nor a
        /// number.
        /// </summary>
        public string fecha_registro { get; set; }
        public string fecha_inicio { get; set; }
        public string fecha_vencimiento { get; set; }
        public string fecha_vencimiento_temporal { get; set; }
        public string no_evaluaciones_contratadas { get; set; }
        public string no_evaluaciones_disponibles { get; set; }
        public string bit_activo { get; set; }
        /// <summary>
        /// Nullable, so a contract can hold no cancellation value at all, which differs from false.
        /// </summary>
        public Nullable<bool> bit_cancelado { get; set; }
        public Nullable<int> usuarios_concurrentes { get; set; }
    
        public virtual Empresa Empresa { get; set; }
    }
}

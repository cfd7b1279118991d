namespace DORBETRA.Elrerio.Helper.Classes.Entitys.Reports
{
    /// <summary>
    /// User contract to generate report pdf
    /// </summary>
    public class Contract
    {
        /// <summary>
        /// Contract id
        /// </summary>
        public int id_contrato { get; set; }
        /// <summary>
        /// License type id
        /// </summary>
        public int id_tipo_licencia { get; set; }
        /// <summary>
        /// Company id
        /// </summary>
        public int id_empresa { get; set; }
        /// <summary>
        /// Name of seller
        /// </summary>
        public string nombre_vendedor { get; set; }
        /// <summary>
        /// Email of seller
        /// </summary>
        public string email_vendedor { get; set; }
        /// <summary>
        /// Telephone of seller
        /// </summary>
        public string telefono_vendedor { get; set; }
        /// <summary>
        /// First Name contact
        /// </summary>
        public string primer_nombre_contacto { get; set; }
        /// <summary>
        /// Second name of contact
        /// </summary>
        public string segundo_nombre_contacto { get; set; }
        /// <summary>
        /// First last name of contact
        /// </summary>
        public string apellido_paterno_contacto { get; set; }
        /// <summary>
        /// Second last name of contact
        /// </summary>
        public string apellido_materno_contacto { get; set; }
        /// <summary>
        /// Email of contact
        /// </summary>
        public string email_contacto { get; set; }
        /// <summary>
        /// Telephone of contact
        /// </summary>
        public string telefono_contacto { get; set; }
        /// <summary>
        /// Register date
        /// </summary>
        public string fecha_registro { get; set; }
        /// <summary>
        /// Start date
        /// </summary>
        public string fecha_inicio { get; set; }
        /// <summary>
        /// Expiration date
        /// </summary>
        public string fecha_vencimiento { get; set; }
        /// <summary>
        /// Expiration temporal date
        /// </summary>
        public string fecha_vencimiento_temporal { get; set; }
        /// <summary>
        /// Contracted evaluations
        /// </summary>
        public int no_evaluaciones_contratadas { get; set; }
        /// <summary>
        /// Evaluations available
        /// </summary>
        public int no_evaluaciones_disponibles { get; set; }
        /// <summary>
        /// Is active
        /// </summary>
        public string bit_activo { get; set; }
        /// <summary>
        /// Is canceled
        /// </summary>
        public bool? bit_cancelado { get; set; }
    }
}

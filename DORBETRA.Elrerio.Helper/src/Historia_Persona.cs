/*
 * Snapshot of a person's full record: identity, names, contact details, education, last job, photo
 * and document bytes, and flags. Lookups are kept both as nullable ids and as references to
 * Carreras, Ciudad, Escolaridad and Estado_Civil. The optional history bounds at the end allow a
 * snapshot with no span set.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Historia_Persona
    {
        public int id_historia_persona { get; set; }
        public int id_persona { get; set; }
        /// <summary>
        /// Three separate nullable city ids appear here and below (birth, current and institution),
        /// matching three Ciudad references; the code does not show which reference pairs with
        /// which id.
        /// </summary>
        public Nullable<int> id_ciudad_nacimiento { get; set; }
        public Nullable<int> id_estado_civil { get; set; }
        public Nullable<int> id_ciudad_actual { get; set; }
        public Nullable<int> id_escolaridad { get; set; }
        public Nullable<int> id_titulo_profesional { get; set; }
        public Nullable<int> id_ciudad_institucion { get; set; }
        /// <summary>
        /// numero_empleado and identificador_personal are free strings, with no format checked
        /// here.
        /// </summary>
        public string numero_empleado { get; set; }
        public string identificador_personal { get; set; }
        public string primer_nombre { get; set; }
        public string segundo_nombre { get; set; }
        public string apellido_paterno { get; set; }
        public string apellido_materno { get; set; }
        public string sexo { get; set; }
        public string correo_electronico { get; set; }
        public string institucion_educativa { get; set; }
        public string ultimo_puesto { get; set; }
        public string ultima_empresa { get; set; }
        public string telefono_particular { get; set; }
        public string telefono_movil { get; set; }
        public string domicilio_actual { get; set; }
        public System.DateTime fecha_registro { get; set; }
        /// <summary>
        /// Both byte arrays hold raw content with no stated type or size limit; null means nothing
        /// is stored.
        /// </summary>
        public byte[] fotografia { get; set; }
        public byte[] curriculum { get; set; }
        /// <summary>
        /// bit_candidato and bit_RH are plain bools, so an unset value reads as false, not unknown.
        /// </summary>
        public bool bit_candidato { get; set; }
        /// <summary>
        /// id_empresa is required but has no matching navigation reference in this class.
        /// </summary>
        public int id_empresa { get; set; }
        public bool bit_RH { get; set; }
        public Nullable<System.DateTime> inicio_historico { get; set; }
        public Nullable<System.DateTime> fin_historico { get; set; }
        public string facebook { get; set; }
        public string twitter { get; set; }
        /// <summary>
        /// fecha_nacimiento is held as a string, unlike the DateTime fields, so nothing here parses
        /// or checks it.
        /// </summary>
        public string fecha_nacimiento { get; set; }
    
        public virtual Carreras Carreras { get; set; }
        public virtual Ciudad Ciudad { get; set; }
        public virtual Ciudad Ciudad1 { get; set; }
        public virtual Ciudad Ciudad2 { get; set; }
        public virtual Escolaridad Escolaridad { get; set; }
        public virtual Estado_Civil Estado_Civil { get; set; }
    }
}

/*
 * Stores one file for a person under a linked-document kind: file name and bytes, registration
 * date, an optional expiry date and a nullable active flag.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Documento_Vinculado_Persona
    {
        public int id_documento { get; set; }
        public int id_documento_vinculado { get; set; }
        public int id_persona { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public Nullable<System.DateTime> fecha_vigencia { get; set; }
        public string nombre_archivo { get; set; }
        public byte[] archivo_binario { get; set; }
        public Nullable<bool> bit_activo { get; set; }
    
        public virtual Documento_Vinculado Documento_Vinculado { get; set; }
        public virtual Persona Persona { get; set; }
    }
}

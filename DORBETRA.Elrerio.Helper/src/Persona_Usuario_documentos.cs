/*
 * Links a Persona_Usuario to a Documento_Vinculado by id, with registration and validity DateTimes
 * that are both required, so an unset one holds the default DateTime value.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Persona_Usuario_documentos
    {
        public int id_persona_Usuario_documento { get; set; }
        public int id_persona_Usuario { get; set; }
        public int id_documento { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public System.DateTime fecha_vigencia { get; set; }
        public virtual Documento_Vinculado Documento_Vinculado { get; set; }
        public virtual Persona_Usuario Persona_Usuario { get; set; }
    }
}

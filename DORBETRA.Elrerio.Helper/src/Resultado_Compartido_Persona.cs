/*
 * Shares a linked document with a person from a registration date, with an optional validity date.
 * A null fecha_vigencia leaves the share with no end date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
    public class Resultado_Compartido_Persona
    {
        [Key]
        public int id_resultado_compartido { get; set; }
        public int id_documento_vinculado { get; set; }
        public int id_persona { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public Nullable<System.DateTime> fecha_vigencia { get; set; }
        public virtual Documento_Vinculado Documento_Vinculado { get; set; }
        public virtual Persona Persona { get; set; }

    }
}

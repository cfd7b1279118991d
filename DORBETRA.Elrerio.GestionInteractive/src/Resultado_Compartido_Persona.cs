/*
 * Records a linked document shared with a person. It has a required registration date and an
 * optional validity date, and null means no validity date is stored.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Resultado_Compartido_Persona
    {
        public int id_resultado_compartido { get; set; }
        public int id_documento_vinculado { get; set; }
        public int id_persona { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public Nullable<System.DateTime> fecha_vigencia { get; set; }
    
        public virtual Documento_Vinculado Documento_Vinculado { get; set; }
        public virtual Persona Persona { get; set; }
    }
}

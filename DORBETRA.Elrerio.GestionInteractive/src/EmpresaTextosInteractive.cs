namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    /// <summary>
    /// The key is the company id, which gives one row per company.
    /// </summary>
    public class EmpresaTextosInteractive
    {
        public int id_empresa { get; set; }
        /// <summary>
        /// Each text id is optional, so any greeting or notice may be unset and the reader must
        /// handle null.
        /// </summary>
        public Nullable<long> id_texto_avisoPrivacidad { get; set; }
        public Nullable<long> id_texto_bienvenida { get; set; }
        public Nullable<long> id_texto_instrBienvenida { get; set; }
        public Nullable<long> id_texto_despedida { get; set; }
        public Nullable<long> id_texto_avisoInternoPrivacidad { get; set; }
    
        public virtual Empresa Empresa { get; set; }
    }
}

namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One row per company, keyed by id_empresa. Each text id is nullable, so a text may be unset.
    /// </summary>
    public class EmpresaTextosInteractive
    {
        public int id_empresa { get; set; }
        public Nullable<long> id_texto_avisoPrivacidad { get; set; }
        public Nullable<long> id_texto_bienvenida { get; set; }
        public Nullable<long> id_texto_instrBienvenida { get; set; }
        public Nullable<long> id_texto_despedida { get; set; }
        public Nullable<long> id_texto_avisoInternoPrivacidad { get; set; }
        public virtual Empresa Empresa { get; set; }
    }
}

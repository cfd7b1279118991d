namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Links a company to an organizational level. bit_activo disables the link while keeping the
    /// row and its configuration collections.
    /// </summary>
    public class Empresa_Nivel_Org
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public bool bit_activo { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual ICollection<Nivel_Configuracion_Comp> Nivel_Configuracion_Comp { get; set; }
        public virtual ICollection<Nivel_Configuracion_Psi> Nivel_Configuracion_Psi { get; set; }
    }
}

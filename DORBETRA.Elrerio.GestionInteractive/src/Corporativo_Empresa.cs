namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    /// <summary>
    /// Link row joining a corporate group to a member company, recording when the link was made.
    /// </summary>
    public class Corporativo_Empresa
    {
        public int id_corporativo { get; set; }
        public int id_empresa { get; set; }
        public System.DateTime fecha_registro { get; set; }
    
        public virtual Corporativo Corporativo { get; set; }
        public virtual Empresa Empresa { get; set; }
    }
}

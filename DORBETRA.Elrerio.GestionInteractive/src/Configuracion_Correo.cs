namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    using System;
    
    public class Configuracion_Correo
    {
        public int id_empresa { get; set; }
        /// <summary>
        /// A null port or ssl means no value is stored, so the caller must supply its own default.
        /// </summary>
        public Nullable<int> puerto { get; set; }
        public string host { get; set; }
        public string usuario { get; set; }
        public string password { get; set; }
        public Nullable<bool> ssl { get; set; }
        public string sender { get; set; }
        public string ubicacion { get; set; }
        public string ubicacion_int { get; set; }
    
        public virtual Empresa Empresa { get; set; }
    }
}

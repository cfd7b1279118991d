/*
 * Holds a company's mail-sending settings: port, host, user, password, SSL flag, sender and two
 * location strings. The row is keyed by id_empresa and refers to its Empresa.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Configuracion_Correo
    {
        public int id_empresa { get; set; }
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

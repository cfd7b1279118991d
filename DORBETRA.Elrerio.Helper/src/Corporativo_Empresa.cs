/*
 * Joins a corporate and a company and keeps the date the link was registered. CorporativeModel
 * looks up these rows by company.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Corporativo_Empresa
    {
        public int id_corporativo { get; set; }
        public int id_empresa { get; set; }
        public System.DateTime fecha_registro { get; set; }
    
        public virtual Corporativo Corporativo { get; set; }
        public virtual Empresa Empresa { get; set; }
    }
}

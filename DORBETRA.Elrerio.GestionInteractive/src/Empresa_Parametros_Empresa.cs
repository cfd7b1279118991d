/*
 * Holds one company's value for one parameter. CompetencesModel joins it to Parametros_Empresa on
 * id_parametro and reads valor this way to get the auto-close setting.
 */
using System;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public partial class Empresa_Parametros_Empresa
    {
        public int id_empresa { get; set; }
        public int id_parametro { get; set; }
        public string valor { get; set; }
        public System.DateTime fecha_registro { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Parametros_Empresa Parametros_Empresa { get; set; }
        public virtual Empresa Empresa { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

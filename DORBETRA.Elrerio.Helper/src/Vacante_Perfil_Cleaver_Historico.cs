/*
 * Holds one nullable decimal valor per vacancy and psychometric variable, with a Vacante reference
 * beside the plain id_vacante.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Vacante_Perfil_Cleaver_Historico
    {
        public int id_vacante { get; set; }
        public int id_var_psicometria { get; set; }
        public Nullable<decimal> valor { get; set; }
        public Nullable<int> id_perfil { get; set; }
    
        public virtual Vacante Vacante { get; set; }
    }
}

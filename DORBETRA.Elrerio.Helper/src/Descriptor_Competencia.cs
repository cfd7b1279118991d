/*
 * Gives the descriptor text and title for one range of a competence at an organizational level
 * within a company, with an optional link to a Texto row.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Descriptor_Competencia
    {
        public int id_empresa { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_var_competencia { get; set; }
        public int rango { get; set; }
        public string titulo_rango { get; set; }
        public string descriptor { get; set; }
        public Nullable<long> id_texto { get; set; }
    
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

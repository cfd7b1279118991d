/*
 * Data class joining a Modelo_Competencias to a Nivel_Organizacional through three ids, with an
 * optional orden and virtual references to both.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Modelo_Competencias_Nivel
    {
        public int id_modelo { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_var_competencia { get; set; }
        public Nullable<int> orden { get; set; }
    
        public virtual Modelo_Competencias Modelo_Competencias { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
    }
}

/*
 * Links a reading to a competency variable, an organizational level and a development level, and
 * each key is matched by a reference to its object.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Lectura_Nivel_Organizacional
    {
        public int id_lectura { get; set; }
        public int id_var_competencia { get; set; }
        public int id_nivel_organizacional { get; set; }
        public int id_nivel_desarrollo { get; set; }
    
        public virtual Lectura Lectura { get; set; }
        public virtual Nivel_Desarrollo Nivel_Desarrollo { get; set; }
        public virtual Nivel_Organizacional Nivel_Organizacional { get; set; }
        public virtual Var_Competencias Var_Competencias { get; set; }
    }
}

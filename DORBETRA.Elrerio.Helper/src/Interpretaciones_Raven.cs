/*
 * Links a test and a psychometric variable at an integer range to a required long text id, with
 * references to the variable, test and text objects.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Interpretaciones_Raven
    {
        public int id_interpretacion { get; set; }
        public int id_prueba { get; set; }
        public int id_var_psicometrica { get; set; }
        public int rango { get; set; }
        public long id_texto { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Prueba Prueba { get; set; }
        public virtual Texto Texto { get; set; }
    }
}

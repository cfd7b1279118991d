/*
 * Has the same shape as the Raven class: a test, a psychometric variable and an integer range
 * mapped to a required long text id, with matching references.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Interpretaciones_WON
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

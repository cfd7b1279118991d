/*
 * Interpretation text chosen per test, psychometric variable and integer rango, linked to Prueba
 * and Var_Psicometricas.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Interpretaciones_Abstracta
    {
        public int id_interpretaciones { get; set; }
        public int id_prueba { get; set; }
        public int id_var_psicometrica { get; set; }
        public int rango { get; set; }
        /// <summary>
        /// id_texto is a long and required here, unlike the nullable int text ids in some sibling
        /// classes.
        /// </summary>
        public long id_texto { get; set; }
    
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
        public virtual Prueba Prueba { get; set; }
    }
}

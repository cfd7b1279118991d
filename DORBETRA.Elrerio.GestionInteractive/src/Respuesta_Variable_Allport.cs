/*
 * Ties an answer id to a Var_Psicometricas id and a baremo id, with navigation properties for the
 * answer and the variable.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    public class Respuesta_Variable_Allport
    {
        public int id_respuestas_prueba { get; set; }
        public int id_var_psicometrica { get; set; }
        public int id_baremo { get; set; }
    
        public virtual Respuestas_prueba Respuestas_prueba { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

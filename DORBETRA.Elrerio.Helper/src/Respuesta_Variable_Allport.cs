using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Models
{
/// <summary>
/// Filtra en que baremo de corresponde una respuesta.
/// </summary>
    public class Respuesta_Variable_Allport
    {
        /// <summary>
        /// The key is the answer id alone, so each answer maps to one variable and norm table only.
        /// </summary>
        [Key]
        public int id_respuestas_prueba { get; set; }
        public int id_var_psicometrica { get; set; }
        public int id_baremo { get; set; }
    
        public virtual Respuestas_prueba Respuestas_prueba { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

/*
 * Pairs two integer ids and has no references to related objects.
 */
using System.Data.SqlClient;



namespace DORBETRA.Elrerio.Helper.Models 
{
    public class Valores_Preguntas_Variables
    {
        public int id_respuestas_prueba { get; set; }
        public int id_var_psicometrica { get; set; }
        
    }
}

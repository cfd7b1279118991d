/*
 * Flat result row with a string, a long id, an int id, a nullable decimal and a nullable bool; it
 * has no logic.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Buscar_Puesto_Sel_Result
    {
        public string abreviatura { get; set; }
        public long id_examen_persona { get; set; }
        public int id_prueba { get; set; }
        public decimal? peso { get; set; }
        public bool? completada { get; set; }
    }
}

/*
 * Maps up to four variable keys and a type string to an int text id; the keys are named as ids but
 * held as strings.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Lifo_Interpretaciones
    {
        public int id_lifo_interpretacion { get; set; }
        public string id_var_psicometrica_1 { get; set; }
        public string id_var_psicometrica_2 { get; set; }
        public string id_var_psicometrica_3 { get; set; }
        public string id_var_psicometrica_4 { get; set; }
        public int interpretacion_id_texto { get; set; }
        public string tipo { get; set; }
    }
}

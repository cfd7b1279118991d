/*
 * Data holder pairing two integer ids with one double value, with no logic.
 */
namespace DORBETRA.Elrerio.Model
{
    public class MissingApportions
    {
        public int id_var_psicometrica { get; set; }
        public int id_tipo_prueba { get; set; }
        public double peso { get; set; }
    }
}

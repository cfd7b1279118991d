/*
 * Competency type catalog with separate nombre and name columns and an abreviatura.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Tipo_Competencia
    {
        public int id_tipo_competencia { get; set; }
        public string nombre { get; set; }
        public string name { get; set; }
        public string abreviatura { get; set; }
    }
}

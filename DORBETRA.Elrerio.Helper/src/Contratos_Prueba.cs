/*
 * Pairs a contract with one test through their two ids.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Contratos_Prueba
    {
        public int id_contrato { get; set; }
        public int id_prueba { get; set; }
    }
}

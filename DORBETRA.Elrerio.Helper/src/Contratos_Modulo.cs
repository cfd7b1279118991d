/*
 * Pairs a contract with one module through their two ids.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Contratos_Modulo
    {
        public int id_contrato { get; set; }
        public int id_modulo { get; set; }
    }
}

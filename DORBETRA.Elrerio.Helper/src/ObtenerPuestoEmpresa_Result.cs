/*
 * Flat result shape pairing id_empresa with id_puesto.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ObtenerPuestoEmpresa_Result
    {
        public int id_empresa { get; set; }
        public int id_puesto { get; set; }
    }
}

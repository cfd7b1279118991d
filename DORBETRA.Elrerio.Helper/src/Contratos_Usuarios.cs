/*
 * For each contract and role, holds the contracted, available and total user counts, all stored as
 * strings.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Contratos_Usuarios
    {
        public int id_contrato { get; set; }
        public int id_rol { get; set; }
        public string usuarios_contratados { get; set; }
        public string usuarios_disponibles { get; set; }
        public string usuarios_totales { get; set; }
    }
}

/*
 * Bare pair of family and variable ids, with no other columns or navigation.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class FamiliaPsi_VarPsi1
    {
        public short id_familia { get; set; }
        public int id_var_psicometrica { get; set; }
    }
}

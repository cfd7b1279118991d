/*
 * Join row linking a FamiliaPsi to a Var_Psicometricas entry, with its position, a letter and an
 * es_inversa flag, plus navigation to both ends.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class FamiliaPsi_VarPsi
    {
        public int id_var_psicometrica { get; set; }
        public int posicionamiento { get; set; }
        public string letra { get; set; }
        public short id_familia { get; set; }
        public bool es_inversa { get; set; }
    
        public virtual FamiliaPsi FamiliaPsi { get; set; }
        public virtual Var_Psicometricas Var_Psicometricas { get; set; }
    }
}

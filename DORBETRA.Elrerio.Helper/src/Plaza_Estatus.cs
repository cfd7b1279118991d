/*
 * Holds one status row: an integer key and two text labels.
 */
namespace DORBETRA.Elrerio.Helper.Models {
    public class Plaza_Estatus {
        public int id_plaza_estatus { get; set; }
        public string plaza_estatus1 { get; set; }
        public string plaza_estatus_eng { get; set; }
    }
}

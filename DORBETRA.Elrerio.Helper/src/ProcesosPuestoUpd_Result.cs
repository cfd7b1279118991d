/*
 * Two text columns, RESULTADO and ENVIO, returned as one result row.
 */
namespace DORBETRA.Elrerio.Helper.Models {
    public class ProcesosPuestoUpd_Result
    {
        public string RESULTADO { get; set; }
        public string ENVIO { get; set; }
    }
}

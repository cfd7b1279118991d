/*
 * Flat result shape for a prueba: id, nombre, nombre_estudio, abreviatura and descripcion, with no
 * navigation properties.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class ObtenerEmpresaPruebas_Sel_Result
    {
        public int id_prueba { get; set; }
        public string nombre { get; set; }
        public string nombre_estudio { get; set; }
        public string abreviatura { get; set; }
        public string descripcion { get; set; }
    }
}

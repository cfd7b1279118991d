/*
 * Flat result shape for a puesto with its name and nullable level and segment ids.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class ObtenerPuestosNivelSegmento_Result
    {
        public int id_puesto { get; set; }
        public string nombre { get; set; }
        public Nullable<int> id_nivel_organizacional { get; set; }
        public Nullable<int> id_segmento { get; set; }
    }
}

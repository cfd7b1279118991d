/*
 * Holds exactly the same members as Interpretaciones_Kos under a different class name: optional
 * variable, observation, classification id, range bounds and text id.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Interpretaciones_Kos1
    {
        public int id_interpretacion { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public string observacion { get; set; }
        public Nullable<int> id_clasificacion_interpretacion_Kos { get; set; }
        public Nullable<int> rangoInferior { get; set; }
        public Nullable<int> rangoSuperior { get; set; }
        public Nullable<int> id_texto { get; set; }
    }
}

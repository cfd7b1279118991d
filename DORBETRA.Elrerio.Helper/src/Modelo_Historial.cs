/*
 * Data class with no navigation properties: every field except the row id is nullable, so any of
 * them may be missing.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Modelo_Historial
    {
        public int id_modelo_historial { get; set; }
        public Nullable<int> id_modelo { get; set; }
        public Nullable<System.DateTime> fecha { get; set; }
        public Nullable<int> id_persona { get; set; }
        public Nullable<bool> bit_activar { get; set; }
    }
}

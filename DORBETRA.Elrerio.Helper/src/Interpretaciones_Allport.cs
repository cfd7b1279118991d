/*
 * Maps a variable and rango to a text id. Every field but the key is nullable, and there are no
 * object references.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Interpretaciones_Allport
    {
        public int id_interpretacion { get; set; }
        public Nullable<int> id_var_psicometrica { get; set; }
        public Nullable<int> rango { get; set; }
        public Nullable<int> id_texto { get; set; }
    }
}

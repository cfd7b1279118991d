/*
 * Stores a profile's value for one questionnaire question, both as a nullable int and as a
 * valorchar_lifo string.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    using System;
    
    public partial class Detalle_Cuestionario
    {
        public int id_perfil { get; set; }
        public int id_pregunta { get; set; }
        public Nullable<int> valor { get; set; }
        public string valorchar_lifo { get; set; }
    
        public virtual Cuestionario_Prueba Cuestionario_Prueba { get; set; }
        public virtual Perfil Perfil { get; set; }
    }
}

/*
 * Pairs a name and an integer valor with an id_modelo key and a reference to the related Modelo
 * object, with no behaviour of its own.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class Grado_Evidencia
    {
        public int id_grado_evidencia { get; set; }
        public int id_modelo { get; set; }
        public string nombre { get; set; }
        public int valor { get; set; }
    
        public virtual Modelo Modelo { get; set; }
    }
}

/*
 * Row tying a genero string to one Baremo through id_baremo.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Baremo_Genero
    {
        public int id_baremo { get; set; }
        public string genero { get; set; }
    
        public virtual Baremo Baremo { get; set; }
    }
}

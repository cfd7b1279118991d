/*
 * A numbered text entry for each language, linked to Idioma_Catalogo through id_idioma, with an
 * element name and an encrypted flag.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class Texto_Movil
    {
        public int id_texto_movil { get; set; }
        public int id_idioma { get; set; }
        public int num_texto { get; set; }
        public string descripcion { get; set; }
        public string elemento { get; set; }
        public bool encrypted { get; set; }
    
        public virtual Idioma_Catalogo Idioma_Catalogo { get; set; }
    }
}

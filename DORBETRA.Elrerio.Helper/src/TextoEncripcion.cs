/*
 * Pairs a starting text with a resulting text under a long id.
 */
namespace DORBETRA.Elrerio.Helper.Models
{
    public class TextoEncripcion
    {
        public long id { get; set; }
        public string textoIni { get; set; }
        public string textoFin { get; set; }
    }
}

/*
 * Describes one color range for display: its color identity and text, integer lower and upper
 * limits, and a range value. The class keeps no rule between LimInf and LimSup, so whoever fills
 * it sets their order.
 */
using System.ComponentModel.DataAnnotations;

namespace DORBETRA.Elrerio.Helper.Classes.ViewModels
{
    public class ColorRangeViewModel
    {
        public int idColor { get; set; }
        public int IdRangoColor { get; set; }
        public string NombreColor { get; set; }
        public string DescripcionColor { get; set; }
        public string Color { get; set; }
        public string Descripcion { get; set; }
        public int LimInf { get; set; }
        public int LimSup { get; set; }
        public int Rango { get; set; }
    }
}

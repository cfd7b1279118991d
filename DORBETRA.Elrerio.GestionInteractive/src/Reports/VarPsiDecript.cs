/*
 * Plain data holder with an id, name, code, position and tipo, plus the IdPrueba and CodePrueba it
 * belongs to.
 */
using System.Web;

namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public class VarPsiDecript
    {
        public int Id { get; set; }
        public int IdPrueba { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public int posicion { get; set; }
        public string tipo { get; set; }
        public string CodePrueba { get; set; }
    }
}

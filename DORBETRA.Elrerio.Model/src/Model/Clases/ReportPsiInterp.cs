/*
 * Carries one interpretation entry for a report as four strings: abv, categoria, texto and tipo.
 * Each property reads and writes its own private field with no checks, and every one stays null
 * until set.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace Model.Clases
{
    public class ReportPsiInterp
    {
        private string abreviation;
        private string category;
        private string text;
        private string tip;

        public string abv { get { return abreviation; } set { abreviation = value; } }
        public string categoria { get { return category; } set { category = value; } }
        public string texto { get { return text; } set { text = value; } }
        public string tipo { get { return tip; } set { tip = value; } }
    }
}

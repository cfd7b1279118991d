/*
 * Describes one variable with its own Id, Code and Name, plus IdPrueba and CodePrueba, a posicion
 * and a tipo. Each property reads and writes its own private field with no validation. The numbers
 * start at 0 and the strings start as null until set.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace Model.Clases
{
    public class VarPsiDecript
    {
        private int id;
        private int idprueba;
        private string name;
        private string code;
        private int pos;
        private string tip;
        private string codeprueba;

        public int Id { get { return id; } set { id = value; } }
        public int IdPrueba { get { return idprueba; } set { idprueba = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string Code { get { return code; } set { code = value; } }
        /// <summary>
        /// posicion is a plain int with no range check, so it can hold any value, including a
        /// negative one.
        /// </summary>
        public int posicion { get { return pos; } set { pos = value; } }
        public string tipo { get { return tip; } set { tip = value; } }
        public string CodePrueba { get { return codeprueba; } set { codeprueba = value; } }
    }
}

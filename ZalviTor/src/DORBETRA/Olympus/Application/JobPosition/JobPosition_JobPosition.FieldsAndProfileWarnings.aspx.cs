/*
 * Holds page-level fields for the job position page, plus a nested helper that turns a
 * comma-separated list of numeric warning ids into one string of fixed Spanish profile warnings.
 * Each warning ends in an HTML line break, so the result can be shown as consecutive lines.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using ModelIntermediateClasses;

namespace DORBETRA.Olympus.Application.JobPosition
{
    public partial class JobPosition_JobPosition : BasePage, IJobPositionView
    {
        private DataTable dtBasadoPsi = new DataTable();
        private DataTable dtTipos = new DataTable();
        private DataTable dtComp = new DataTable();
        private DataTable dtBasadoComp = new DataTable();
        private DataTable dtDescriptoresComp = new DataTable();
        private DataTable dtLifoQuestions = new DataTable();

        private string strSeriePsi = "";
        private string strSerieComp = "";

        private bool bMostrarDescriptores = true;
        private bool hasKeyCompetences = false;

        public event VerifyData VerifyCanEditProfileTmp;

        /// <summary>
        /// Maps warning ids 1 to 4 to fixed messages. GetCompleteMessage goes through GetWarning,
        /// so adding a case to the switch is enough for it to appear in the combined output.
        /// </summary>
        public static class ProfileWarnings
        {
            /// <summary>
            /// Splits ids on commas and appends each id's message in input order, so duplicates
            /// repeat and "3,1," gives warning 3 then warning 1. A null ids throws, and a
            /// non-numeric entry makes int.Parse throw a FormatException.
            /// </summary>
            public static string GetCompleteMessage(string ids)
            {
                string[] currentIds = ids.Split(',');

                var strBuilder = new StringBuilder();

                foreach (string str in currentIds)
                {
                    // Empty entries, from a trailing or doubled comma, are skipped rather than
                    // parsed.
                    if(!str.Equals(string.Empty))
                        strBuilder.Append(GetWarning(int.Parse(str)));
                }

                return strBuilder.ToString();
            }

            public static string GetWarning(int id)
            {
                switch (id)
                {
                    case 1:
                        return "* Elaboró un Perfil de Cleaver inválido con tendencia central. <br />";
                    case 2:
                        return "* Se recomienda señalar un mínimo de 6 variables clave para cada instrumento (excepto Cleaver). Sin estas, el rendimiento para la adecuacion Persona - Puesto puede verse afectado. <br />";
                    case 3:
                        return "* Es recomendable perfilar entre 8 y 12 competencias clave incluyendo las  centrales. <br />";
                    case 4:
                        return "* Kostick: El perfil de Kostick se ubica en los valores centrales, te recomendamos definir los rasgos de personalidad que más caracterizan al puesto y en base a ello, asignar puntajes altos o bajos según se requiera. <br />";
                    // Unknown ids, including 0 and negatives, add nothing instead of failing.
                    default:
                        return string.Empty;
                }
            }
        }
    }
}

/*
 * Each method asks a new ReportsBusinessComponent for the interpretations of one test, named by a
 * fixed key, and passes the process, the exam and a language id. Most methods turn the caller's
 * culture into that id through getIdioma. The two IPM methods take no culture and pass language 1.
 * They also take the exam before the process, and they reorder both into the component's order.
 */
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Interpretation texts of a person's test results for the reports, in the culture's
    /// language (the IPM ones in language 1).
    /// </summary>
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// The key "Abstracta" picks the test; the component receives the process before the exam.
        /// </summary>
        public DataTable GetInterpretacionesAbstracta(int personProcessID, int examID, string culture)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("Abstracta", personProcessID, examID, getIdioma(culture));
        }

        public DataTable GetInterpretacionesBeta(int personProcessID, int examID, string culture)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("Beta", personProcessID, examID, getIdioma(culture));
        }

        public DataTable GetInterpretacionesGordon(int personProcessID, int examID, string culture)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("Gordon", personProcessID, examID, getIdioma(culture));
        }

        public DataTable GetInterpretacionesRaven(int personProcessID, int examID, string culture)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("Raven", personProcessID, examID, getIdioma(culture));
        }

        public DataTable GetInterpretacionesTerman(int personProcessID, int examID, string culture)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("Terman", personProcessID, examID, getIdioma(culture));
        }

        public DataTable GetInterpretacionesBarsit(int personProcessID, int examID, string culture)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("Barsit", personProcessID, examID, getIdioma(culture));
        }

        public DataTable GetInterpretacionesValoresAllPort(int personProcessID, int examID, string culture)
        {
            // The method name and the key differ: Allport values use the key "Allport".
            return new ReportsBusinessComponent().GetInterpretaciones("Allport", personProcessID, examID, getIdioma(culture));
        }

        public DataTable GetInterpretacionesValoresDORBETRA(int personProcessID, int examID, string culture)
        {
            // The DORBETRA values use the key "Valores".
            return new ReportsBusinessComponent().GetInterpretaciones("Valores", personProcessID, examID, getIdioma(culture));
        }

        /// <summary>
        /// The parameters come exam first, unlike the methods above, and are passed to the
        /// component as process, then exam.
        /// </summary>
        public DataTable GetInterpretacionesIPMSaludables(int examID, int personProcessID)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("IPM_Saludables", personProcessID, examID, 1);
        }

        public DataTable GetInterpretacionesIPMDisfuncionales(int examID, int personProcessID)
        {
            return new ReportsBusinessComponent().GetInterpretaciones("IPM_Disfuncionales", personProcessID, examID, 1);
        }
    }
}

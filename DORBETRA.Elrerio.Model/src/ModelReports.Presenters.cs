/*
 * Each method creates a ReportsBusinessComponent and returns its table as it comes. The model adds
 * only the encryption key, a language id or fixed arguments.
 */
using System.Data;
using System.Linq;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Report data of the report presenter that the reports business component reads: the
    /// culture given by the presenter chooses the language (getIdioma), the component decrypts with
    /// the model's key.
    /// </summary>
    public partial class ModelReports : ModelBase
    {
        public DataTable GetCleaverResults(int personProcessID)
        {
            return new ReportsBusinessComponent().GetCleaverResults(personProcessID);
        }

        public DataTable GetData(string testCode, int personProcessID)
        {
            // The test code and process pass through with the model's key, so encrypted fields
            // come back readable.
            return new ReportsBusinessComponent().GetData(testCode, personProcessID, EncryptionKeyCode);
        }

        public DataTable GetChartDataVariables(int examID, string culture)
        {
            // The language comes from the culture, and the component receives it before the exam.
            return new ReportsBusinessComponent().GetChartDataVariables(getIdioma(culture), examID, EncryptionKeyCode);
        }

        public DataTable GetChartAllportVariables(int examID, string culture)
        {
            return new ReportsBusinessComponent().GetChartAllportVariables(getIdioma(culture), examID, EncryptionKeyCode);
        }

        /// <summary>
        /// Here the language id comes straight from the caller instead of from a culture.
        /// </summary>
        public DataTable GetChartDataRanges(int languageID, int examID, string culture)
        {
            return new ReportsBusinessComponent().GetChartDataRanges(languageID, examID);
        }

        public DataTable GetEntrevistaProfesionalExperiencia(int personProcesID, int personID)
        {
            return new ReportsBusinessComponent().GetEntrevistaProfesionalExperiencia(personProcesID, personID);
        }

        public DataTable GetEntrevistaProfesionalLogros(int personProcesID, int personID)
        {
            return new ReportsBusinessComponent().GetEntrevistaProfesionalLogros(personProcesID, personID);
        }

        public DataTable GetEntrevistaProfesionalFormacion(int personProcesID, int personID)
        {
            return new ReportsBusinessComponent().GetEntrevistaProfesionalFormacion(personProcesID, personID);
        }

        public DataTable GetEntrevistaProfesionalConocimientos(int personProcesID, int personID)
        {
            return new ReportsBusinessComponent().GetEntrevistaProfesionalConocimientos(personProcesID, personID);
        }

        public DataTable GetExcelProfile(int userID, int companyID, int? profileID, string culture)
        {
            return new ReportsBusinessComponent().GetExcelProfile(userID, companyID, profileID, EncryptionKeyCode);
        }

        public DataTable GetGradosEvidencia(int companyID)
        {
            return new ReportsBusinessComponent().GetGradosEvidencia(companyID);
        }

        public DataTable GetGraficaCLE(int personProcessID, int examID, string culture)
        {
            // The component takes the exam first and the process second, the reverse of this
            // method's parameters.
            return new ReportsBusinessComponent().GetGraficaCLE(examID, personProcessID);
        }

        public DataTable GetGraficaGordon(int languageID, int personProcessID, int examID, string culture)
        {
            // The caller's language id is used as given, and exam and process are again swapped
            // into the component's order.
            return new ReportsBusinessComponent().GetGraficaGordon(languageID, examID, personProcessID);
        }

        /// <summary>
        /// The values chart in language 1: the presenter passes no language.
        /// </summary>
        public DataTable GetGraficaValores(int personProcessID, int examID)
        {
            return new ReportsBusinessComponent().GetGraficaValores(1, examID, personProcessID);
        }

        /// <summary>
        /// The integral chart indicators; sumaPeso (the presenter's total weight) is not part of
        /// the component's query.
        /// </summary>
        public DataTable GetIndicadoresGraficaIntegral(int personProcessID, int examID, string reportType, string culture, decimal sumaPeso)
        {
            return new ReportsBusinessComponent().GetIndicadoresGraficaIntegral(personProcessID, examID, reportType, EncryptionKeyCode);
        }

        public DataTable GetPreguntasCentrales(int competenceID, int companyID, bool isLargeQuestion)
        {
            // Central questions need the key; the complementary ones below are requested without
            // it.
            return new ReportsBusinessComponent().GetPreguntasCentrales(competenceID, companyID, isLargeQuestion, EncryptionKeyCode);
        }

        public DataTable GetPreguntasComplementarias(int competenceID, int companyID)
        {
            return new ReportsBusinessComponent().GetPreguntasComplementarias(competenceID, companyID);
        }

        public DataTable GetPruebasIntegral(int personProcessID)
        {
            return new ReportsBusinessComponent().GetPruebasIntegral(personProcessID);
        }

        public DataTable GetResultadosEntrevista(int personProcessID)
        {
            return new ReportsBusinessComponent().GetResultadosEntrevista(personProcessID, EncryptionKeyCode);
        }
    
        /// <summary>
        /// The cover of the integral report.
        /// </summary>
        public DataTable GetInfoFrontIntegral(int personProcessID, string culture)
        {
            // Exam 0 with report type "INT" asks for the integral report's cover, which is tied to
            // no single exam.
            return new ReportsBusinessComponent().GetPortada(0, personProcessID, "INT", EncryptionKeyCode);
        }

        /// <summary>
        /// The cover of the IPM (P7) report.
        /// </summary>
        public DataTable GetInfoFrontIPM(int personProcessID, int examID)
        {
            // Here the cover is for one exam, with the fixed report type "P7".
            return new ReportsBusinessComponent().GetPortada(examID, personProcessID, "P7", EncryptionKeyCode);
        }

        /// <summary>
        /// The cover of a test's report.
        /// </summary>
        public DataTable GetInfoFrontGenerica(int personProcessID, int examID, string reportType, string culture)
        {
            // The report type is whatever the presenter passes, together with the exam.
            return new ReportsBusinessComponent().GetPortada(examID, personProcessID, reportType, EncryptionKeyCode);
        }

        public DataTable GetProfesionalInterviewFront(int personProcessID, int personID)
        {
            // This overload takes a process and a person and no key; it serves the professional
            // interview cover.
            return new ReportsBusinessComponent().GetPortada(personProcessID, personID);
        }

        public DataTable GetLanguagesPerson(int personProcessID)
        {
            return new ReportsBusinessComponent().GetIdiomasPersona(personProcessID);
        }
    
        /// <summary>
        /// The names of the tests the person's process has completed, comma separated.
        /// </summary>
        public string GetTestsSubmitted(int personProcessID)
        {
            // DataTable.Select keeps the rows whose completada column is true, and their prueba
            // values are joined with ", ". Example: A completed, B not, C completed gives "A, C".
            // With no completed test the result is an empty string.
            return string.Join(", ", new ModelPsychometric().GetAllTestCodes(personProcessID, "").Select("completada = true")
                                                            .Select(r => r["prueba"].ToString()));
        }
    }
}

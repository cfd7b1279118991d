namespace DORBETRA.Elrerio.Model {
    //Manejo de la lógica de negocio
    using DORBETRA.Olympus.Model;
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class ModelReports : ModelBase {
        /// <summary>
        /// Obtiene el valor de una dimensión Cautelar
        /// </summary>
        /// <param name="examID">Id del examen</param>
        /// <param name="codigo">Código de la variable psicométrica</param>
        public int GetValorIndicador(long examID, string codigo) {
            using (ElrerioDataContext ctx = new ElrerioDataContext()) {
                //Buscamos el resultado de la dimensión 
                var consulta = ctx.Resultado_Examen_Persona_Proceso
                                .Join(ctx.Var_Psicometricas,
                                        RES => RES.id_var_psicometrica,
                                        VP => VP.id_var_psicometrica,
                                        (RES, VP) => new {
                                            RES,
                                            VP
                                        })
                                .Where(VP => (VP.VP.codigo == codigo) && (VP.RES.id_examen_persona == examID)).Select(h => h.RES.valor).ToList();

                // Returns 0 when no row matches, so a missing result looks the same as a stored 0.
                // .Value throws if the first stored valor is null.
                return (consulta.Count > 0) ? consulta[0].Value : 0;
            }
        }
        /// <summary>
        /// Obtiene el interpretador de la sección de tiempo
        /// </summary>
        /// <param name="time">Tiempo</param>
        /// <returns>Interpretación asociada al tiempo</returns>
        public String InterpretTemp(int time) {
            // A time of 0 gives an empty interpretation.
            if (time == 0) {
                return "";
            } else if (time < 3600) {
                return "Es probable que la persona sea muy impulsiva al responder, o que no se haya leído cada reactivo por separado, contestando de manera azarosa.";
            } else if (time < 5400) {
                return "Puede ser que se posea una habilidad de comprensión lectora excepcional y de respuesta rápida. Es posible que la persona sea muy práctica e impaciente. Se cansa con facilidad y se desespera ante actividades largas o minuciosas.";
            } else if (time < 7200) {
                return "Tiempo promedio de respuesta. El instrumento pudo haberse contestado con seriedad leyendo concientemente cada reactivo. La persona puede asumir compromisos con formalidad, siendo paciente y tolerante.";
            } else {
                return "Es probable que la persona sea muy insegura, indecisa, meticulosa, obsesiva. Que presente algún trastorno psicomotor. Es posible que muestre una actitud confusa o de resistencia  a los procedimientos de la prueba. Que no domine el idioma o exista un problema significativo de comprensión de lectura.";
            }
        }

        /// <summary>
        /// Obtiene un indicador que determina si la variable de personalidad está dentro de los rangos para indicar un rasgo disfuncional
        /// </summary>
        /// <param name="rangoPerson">Valor del rango de personalidad (1, 2 ó 3)</param>
        /// <param name="idVar">Id de la variable psicométrica</param>
        /// <param name="tipo">Tipo de la variable psicométrica</param>
        /// <returns>No tiene dimensiones disfuncionales o tiene</returns>
        public int? GetDisfuncional(int? rangoPerson, int idVar, string tipo)
        {
            // Each group has its own normal band, and the first group that flags returns 1. An id
            // in several groups is only tested further while the earlier groups pass it.
            int[] arrCautelarDesconfiado = { 62,63,65 };
            int [] arrCautelarAsertivo = { 64, 66, 61 };
            int[] arrCautelarExtremo = { 70, 67, 68 };
            int[] arrAmbicioso = { 69 };
            int[] arrDominante = { 73, 76, 77, 79, 80 };
            int[] arrIndiferente = { 71, 72, 78, 83,84,85 };
            int[] arrInsensible = { 74, 75 };

            /// CAUTELAR DESCONFIADO PARANOIDE
            if (arrCautelarDesconfiado.Contains(idVar))
            {
                // A null rangoPerson also returns 1 here, because lifted comparisons on a null
                // int? are false and the negation makes the test true. Otherwise values 41 to 65
                // pass. For example, 40 or 66 is flagged.
                if (!(rangoPerson >= 41 && rangoPerson <= 65))
                {
                    return 1;
                }
            }

            /// CAUTELAR ASERTIVO PARANOIDE

            if (arrCautelarAsertivo.Contains(idVar))
            {
                // Values 49 to 65 pass, so 48 is flagged here but would pass in the first group.
                if (rangoPerson > 65 || rangoPerson < 49)
                {
                    return 1;
                }
            }

            /// CAUTELAR EXTREMO PARANOIDE
            if (arrCautelarExtremo.Contains(idVar))
            {
                if (rangoPerson > 65)
                {
                    return 1;
                }
            }
            
            /// AMBICIOSO
            if (arrAmbicioso.Contains(idVar))
            {
                if (rangoPerson > 65) 
                {
                    return 1;
                }
            }

            /// DOMINANTE
            if (arrDominante.Contains(idVar))
            {
                // This group flags only low values (39 or less). High values can still be flagged
                // later by the "O " check.
                if (rangoPerson <= 39)
                {
                    return 1;
                }
            }

            /// INDIFERENTE
            if (arrIndiferente.Contains(idVar))
            {
                if (rangoPerson > 65)
                {
                    return 1;
                }
            }

            /// INSENSIBLE
            if (arrInsensible.Contains(idVar))
            {
                // Values 40 to 65 pass, one point wider at the bottom than the first group.
                if (!(rangoPerson >= 40 && rangoPerson <= 65))
                {
                    return 1;
                }
            }

            // This check applies to any idVar whose group above did not flag. tipo must equal "O "
            // exactly, including the trailing space.
            if (rangoPerson > 65 && tipo == "O ")
            {
                return 1;
            }

            // null, not 0, means no dysfunctional trait. A null rangoPerson reaches here unless
            // its idVar is in the first or last group.
            return null;
        }

        /// <summary>
        /// Verificar si la empresa tiene competencias básicas activas.
        /// </summary>
        /// <param name="IdEmpresa">Identificador de la empresa.</param>
        /// <returns>True o false indicando si se pueden ver las competencias básicas.</returns>
        public bool BasicCompetenceActive(int IdEmpresa) {
            // Same parameter read, the same way, as ModelReportsMasive.ActiveBasicCompetence.
            return ModelReportsMasive.ActiveBasicCompetence(IdEmpresa);
        }

        /// <summary>
        /// Get competences data frontend.
        /// </summary>
        /// <param name="personProcessID">Identifier of the person process</param>
        /// <param name="reportType">Competences report Type</param>
        /// <param name="culture">Culture</param>
        /// <returns>Competences data.</returns>
        public System.Data.DataTable GetCompetencesFront(int personProcessID, string reportType, string culture) {
            System.Data.DataTable dtable = new System.Data.DataTable();
            // An unrecognised or null reportType returns the empty table created above, never
            // null.
            switch (reportType) {
                case "ENTC":
                    dtable = GetInterviewReportFront(personProcessID);
                    break;
                case "COMPI":
                    dtable = GetCompetencesReportFront(personProcessID, culture);
                    break;
            }
            return dtable;
        }
        /// <summary>
        /// Get competences interpretations from interpretation generator.
        /// </summary>
        /// <param name="personProcessID">Identifier of the person process.</param>
        /// <param name="reportType">Competences report Type.</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Competences data.</returns>
        public System.Data.DataTable GetCompetencesInterpretations(int personProcessID, string reportType,
                                                                    string culture) {
            System.Data.DataTable dtable = new System.Data.DataTable();
            // Uses the same report codes as GetCompetencesFront, and an unknown code likewise
            // returns an empty table.
            switch (reportType) {
                case "ENTC":
                    dtable = GetInterviewCompetencesInterpretations(personProcessID);
                    break;
                case "COMPI":
                    dtable = GetIndividualCompetencesInterpretations(personProcessID, culture);
                    break;
            }
            return dtable;
        }

         /// <summary>
        /// Get information to generate the Excel Document for interactive designs
        /// </summary>
        /// <param name="PersonProcessId">Person Process identifier</param>
        /// <returns>Excel Information</returns>
        public System.Data.DataTable GetExcelProfileEntrevista(System.Collections.Generic.List<int> PersonProcessId) 
        {
            using (ElrerioDataContext ctx = new ElrerioDataContext()) 
            {
                System.Data.DataTable excelData = null;
                excelData = objBusinessComponent.GetExcelProfileEntrevista(PersonProcessId);
                foreach (System.Data.DataRow row in excelData.Rows) 
                {
                    // Names are decrypted in place, so the returned table holds plain names. The
                    // result must contain a "nombre" column.
                    row["nombre"] = Decrypt(row["nombre"].ToString());
                }
                return excelData; 
            }
        }
        /// <summary>
        /// Get information to generate the Excel Document for interactive designs
        /// </summary>
        /// <param name="userId">User identifier</param>
        /// <param name="companyID">Company identifier</param>
        /// <returns>Excel Information</returns>
        public System.Data.DataTable GetExcelResults(int userId, int companyID)
        {
            DORBETRA.Olympus.Model.BusinessLogic.InteractiveBusinessComponent objBusinessComponent = new DORBETRA.Olympus.Model.BusinessLogic.InteractiveBusinessComponent();
            // The data is passed through unchanged, with no name decryption here.
            return objBusinessComponent.GetExcelResults(userId, companyID);            
        }

        /// <summary>
        /// Get information to generate the Excel Document for interactive designs
        /// </summary>
        /// <param name="personProcess">Person Process identifiers</param>
        /// <param name="companyID">Company identifier</param>
        /// <returns>Excel Information</returns>
        public System.Data.DataTable GetExcelResultsEntrevista(string personProcess, int companyID)
        {
            DORBETRA.Olympus.Model.BusinessLogic.InteractiveBusinessComponent objBusinessComponent = new DORBETRA.Olympus.Model.BusinessLogic.InteractiveBusinessComponent();
            return objBusinessComponent.GetExcelResultsEntrevista(personProcess, companyID);
        }
    }
}

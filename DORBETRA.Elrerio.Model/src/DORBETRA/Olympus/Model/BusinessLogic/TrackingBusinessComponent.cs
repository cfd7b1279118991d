using System;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    public class TrackingBusinessComponent : BaseBusinessComponent
    {
        public DataTable GetCurrentIndicators(int? statusId, int? personID, int? levelId, int? elementID, DateTime? beginDate, DateTime? endDate, string personName, string alias, string positionName, string companyIDs)
        {
            ResetParameters();
            this.AddParameter("STATUS_ID", statusId, true);
            this.AddParameter("PERSON_ID", personID, true);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", levelId, true);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", elementID, true);
            this.AddParameter("BEGIN_DATE", beginDate, true);
            this.AddParameter("END_DATE", endDate, true);
            // GetEncryptFullName runs before VerifyEmptyString, so the encrypted form of the name
            // is what gets checked for emptiness.
            this.AddParameter("FULL_PERSON_NAME", this.VerifyEmptyString(this.GetEncryptFullName(personName)), true);
            this.AddParameter("ALIAS", this.VerifyEmptyString(alias), true);
            this.AddParameter("JOB_POSITION_NAME", this.VerifyEmptyString(positionName), true);
            this.AddParameter("COMPANY_IDS", this.VerifyEmptyString(companyIDs), true);
            return GetData("Vacante_GetCurrentIndicators_SP");
        }

        /// <summary>
        /// Obtiene los datos de marcos iniciales de la vacante.
        /// </summary>
        /// <returns>DataTable que contiene los detalles de las vacantes.</returns>
        public DataTable GetMyVacancies(int personID, string vacancyAlias, string jobPositionName, int? statusID, int? organizationalLevelID, Boolean useFastTracking, DateTime? activationBeginDate, DateTime? activationEndDate, int? administrativeElementID, string personName, int currentPage, int maxRows, string selectedCompanies)
        {
            int totalRowCount = 0;
            DataTable dataTable = new DataTable();
            DataSet dataset = new DataSet();
            ResetParameters();
            this.AddParameter("PERSON_ID", personID, false);
            this.AddParameter("ALIAS", this.VerifyEmptyString(vacancyAlias), true);
            this.AddParameter("JOB_POSITION_NAME", this.VerifyEmptyString(jobPositionName), true);
            this.AddParameter("STATUS_ID", statusID, true);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", organizationalLevelID, true);
            this.AddParameter("FAST_TRACKING", useFastTracking, false);
            this.AddParameter("BEGIN_DATE", activationBeginDate, true);
            this.AddParameter("END_DATE", activationEndDate, true);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", administrativeElementID, true);
            this.AddParameter("FULL_PERSON_NAME", this.VerifyEmptyString(this.GetEncryptFullName(personName)), true);
            this.AddParameter("PAGE_INDEX", currentPage, false);
            this.AddParameter("PAGE_SIZE", maxRows, false);
            // RECORD_COUNT is sent only as a plain input of 0; the row count comes from
            // GetMyVacanciesRowCount.
            this.AddParameter("RECORD_COUNT", totalRowCount, false);
            this.AddParameter("COMPANIES_IDS", selectedCompanies, false);

            dataTable = GetData("Vacante_GetMyVacancies_SP");

            string[] arr;
            string concatString;
            foreach (DataRow row in dataTable.Rows)
            {
                // Columns are addressed by position, so these indexes depend on the column order
                // returned by Vacante_GetMyVacancies_SP.
                row[6] = this.GetDecryptFullName(row[6].ToString());
                row[8] = this.GetDecryptFullName(row[8].ToString());
                arr= row[28].ToString().Split(',');
                concatString = string.Empty;
                if (arr.Length > 1)
                {
                    // Assumes a multi-part value has at least nine comma-separated fields; with
                    // two to eight parts arr[8] throws IndexOutOfRangeException. Only the first
                    // field is decrypted, fields after the ninth are dropped, and a value with no
                    // comma becomes an empty string.
                    concatString = GetDecryptFullName(arr[0].ToString()) + "," + arr[1] + "," + arr[2] + "," + arr[3] + "," + arr[4] + "," + arr[5] + "," + arr[6] + "," + arr[7] + "," + arr[8];
                }
                row[28] = concatString;
            }
            // Marks the decrypted values as the rows' original values, so the table reports no
            // pending changes to whoever receives it.
            dataTable.AcceptChanges();
            return dataTable;
        }

        /// <summary>
        /// Runs the same procedure with the same filters as GetMyVacancies but returns only the
        /// total count, so both must be given matching arguments.
        /// </summary>
        public int GetMyVacanciesRowCount(int personID, string vacancyAlias, string jobPositionName, int? statusID, int? organizationalLevelID, Boolean useFastTracking, DateTime? activationBeginDate, DateTime? activationEndDate, int? administrativeElementID, string personName, int currentPage, int maxRows, string selectedCompanies)
        {
            int totalRowCount = 0;
            DataSet dataset = new DataSet();
            ResetParameters();
            this.AddParameter("PERSON_ID", personID, false);
            this.AddParameter("ALIAS", this.VerifyEmptyString(vacancyAlias), true);
            this.AddParameter("JOB_POSITION_NAME", this.VerifyEmptyString(jobPositionName), true);
            this.AddParameter("STATUS_ID", statusID, true);
            this.AddParameter("ORGANIZATIONAL_LEVEL_ID", organizationalLevelID, true);
            this.AddParameter("FAST_TRACKING", useFastTracking, false);
            this.AddParameter("BEGIN_DATE", activationBeginDate, true);
            this.AddParameter("END_DATE", activationEndDate, true);
            this.AddParameter("ADMINISTRATIVE_ELEMENT_ID", administrativeElementID, true);
            this.AddParameter("FULL_PERSON_NAME", this.VerifyEmptyString(this.GetEncryptFullName(personName)), true);
            this.AddParameter("PAGE_INDEX", currentPage, false);
            this.AddParameter("PAGE_SIZE", maxRows, false);
            // Unlike GetMyVacancies, RECORD_COUNT is registered as input-output here. The
            // procedure only fills it during execution, so it must be read after GetData.
            SqlParameter outputValue = this.AddParameterInputOutput("RECORD_COUNT", totalRowCount, false);
            this.AddParameter("COMPANIES_IDS", selectedCompanies, false);

            GetData("Vacante_GetMyVacancies_SP");
            // The count is taken from text; a value that does not parse as an integer throws
            // FormatException.
            totalRowCount = int.Parse(outputValue.Value.ToString());

            return totalRowCount;
        }

        /// <summary>
        /// Obtiene los datos del historico de comentarios en la requisición.
        /// </summary>
        /// <returns>DataTable que contiene los detalles de la requisición.</returns>
        public DataTable GetRequisitionsComments(int requisitionID)
        {
            ResetParameters();
            this.AddParameter("REQUISITION_ID", requisitionID, true);
            // This procedure also performs updates. Here IS_UPDATE is false and the person and
            // comment are fixed at 0 and empty, so only the requisition ID varies.
            this.AddParameter("PERSON_ID", 0, false);
            this.AddParameter("COMMENT", string.Empty, false);
            this.AddParameter("IS_UPDATE", false, false);
            return this.GetData("Requisicion_Comentarios_UpdateComments_SP");
        }

        /// <summary>
        /// Obtiene la informacion de los usuarios conectados al software.
        /// </summary>
        /// <returns>string con los datos de los usuarios conectados al software.</returns>
        public string GetHaspActiveUsers()
        {
            // The channel uses the endpoint configuration named IHaspApiService, so that name must
            // exist in the application config.
            global::Model.Interfaces.IHaspApiService w = new ChannelFactory<global::Model.Interfaces.IHaspApiService>("IHaspApiService").CreateChannel();
            // Three separate service calls are made, so the values are not read at the same
            // instant and may not add up if users connect in between.
            int intUsuariosConectados = w.GetHaspActiveUsers(HLAPI2.Usuario.UsuariosConectados);
            int intUsuariosLimite = w.GetHaspActiveUsers(HLAPI2.Usuario.LimiteUsuarios);
            int intUsuariosDisponibles = w.GetHaspActiveUsers(HLAPI2.Usuario.UsuariosDisponibles);
            string strInfo = string.Empty;
            // The result is always "connected,limit,available" in that order, for example
            // "3,10,7".
            strInfo += intUsuariosConectados.ToString() + "," + intUsuariosLimite.ToString() + "," + intUsuariosDisponibles.ToString(); 
            return strInfo;
        }

        /// <summary>
        /// Obtiene la información General de una requisición
        /// </summary>
        /// <param name="requisitionID">ID de la requisición</param>
        /// <returns></returns>
        public DataTable GetRequisitionGeneralInformation(int requisitionID)
        {
            ResetParameters();
            this.AddParameter("REQUISITION_ID", requisitionID, false);
            return this.GetData("Requisicion_GetGeneralInformationByID_SP");
        }

        /// <summary>
        /// Obtiene la lista de personas de acuerdo a los parametros
        /// </summary>
        /// <param name="vacancyID">ID de la vacancte</param>
        /// <param name="eventID">Evento de la persona sobre la vacante</param>
        /// <param name="vacancyStatusID">Estatus de la vacante</param>
        /// <param name="personStatusID">Estatus de la persona (eventos/etapas)</param>
        /// <param name="elementID">ID del elemento administrativo</param>
        /// <param name="levelID">ID del nivel organizacional</param>
        /// <param name="jobPositionID">ID de el puesto</param>
        /// <param name="beginRegisterDate">Fecha inicio del registro a la vacante</param>
        /// <param name="endRegisterDate">fecha final del regitro a la vacante</param>
        /// <param name="beginRange">Limite inferior de la persona</param>
        /// <param name="endRange">Limite superior de la persona</param>
        /// <param name="personName">Nombre de la persona</param>
        /// <param name="companyID">ID de la empresa</param>
        /// <param name="loggedPersonID">El ID del la persona logeada</param>
        /// <param name="currentPage">Pagina a mostrar</param>
        /// <param name="maxRows">Número máximo de registros por página</param>
        /// <param name="careerID">ID de la carrera</param>
        /// <param name="universityID">ID de la insittución</param>
        /// <param name="selectedCompanies">Las empresas en las cuales estan relacionados el usuario</param>
        /// <returns>Datatable con la lista de personas que cumple con los parametros</returns>
        public DataTable GetFilteredPeople(int? vacancyID, int? eventID, int? vacancyStatusID, int? personStatusID, int? elementID, int? levelID, int? jobPositionID, DateTime? beginRegisterDate, DateTime? endRegisterDate, double? beginRange, double? endRange, string personName, int companyID, int loggedPersonID, int? currentPage, int maxRows, int? careerID, int? universityID, string alias, bool ShowTestColumns, string selectedCompanies = "")
        {
            string strKeyCode = System.Configuration.ConfigurationManager.AppSettings["SQLKeyCode"];
            // The key code in appSettings is stored encrypted and is decrypted here so the
            // procedure receives it as pEncryptionKeyCode.
            string strDecrypt = Decrypt(strKeyCode);

            ResetParameters();
            this.AddParameter("VACANCY_ID", vacancyID, true);
            this.AddParameter("EVENT_ID", eventID, true);
            this.AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            this.AddParameter("PERSON_STATUS_ID", personStatusID, true);
            this.AddParameter("ELEMENT_ID", elementID, true);
            this.AddParameter("LEVEL_ID", levelID, true);
            this.AddParameter("JOB_POSITION_ID", jobPositionID, true);
            this.AddParameter("BEGIN_DATE", beginRegisterDate, true);
            this.AddParameter("END_DATE", endRegisterDate, true);
            this.AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            this.AddParameter("END_YIELD_RANGE", endRange, true);
            this.AddParameter("LOGGED_PERSON_ID", loggedPersonID, true);
            // The name is passed as typed here, while the other searches in this class encrypt it
            // first.
            this.AddParameter("PERSON_NAME", this.VerifyEmptyString(personName), true);           
            this.AddParameter("COMPANY_ID", companyID, false);
            this.AddParameter("CURRENT_PAGE", currentPage, true);
            this.AddParameter("MAX_ROWS", maxRows, false);
            this.AddParameter("CAREER_ID", careerID, true);
            this.AddParameter("UNIVERSITY_ID", universityID, true);
            this.AddParameter("ALIAS", this.VerifyEmptyString(alias), true);
            this.AddParameter("SELECTED_COMPANIES", selectedCompanies, true);
            this.AddParameter("pEncryptionKeyCode", strDecrypt, true);
            // Both procedures receive the same parameters; the flag only chooses which one runs.
            if (ShowTestColumns)
            {
                return GetData("Persona_GetFilteredPeople_SP");
            }
            else return GetData("Persona_GetFilteredPeopleNoTestColumns_SP");
        }
        public DataTable GetFilteredPeoplePPIdsMasive(int? vacancyID, int? eventID, int? vacancyStatusID, int? personStatusID, int? elementID, int? levelID, int? jobPositionID, DateTime? beginRegisterDate, DateTime? endRegisterDate, double? beginRange, double? endRange, string personName, int companyID, int loggedPersonID, int? careerID, int? universityID, string alias, string selectedCompanies = "")
        {
            ResetParameters();
            this.AddParameter("VACANCY_ID", vacancyID, true);
            this.AddParameter("EVENT_ID", eventID, true);
            this.AddParameter("VACANCY_STATUS_ID", vacancyStatusID, true);
            this.AddParameter("PERSON_STATUS_ID", personStatusID, true);
            this.AddParameter("ELEMENT_ID", elementID, true);
            this.AddParameter("LEVEL_ID", levelID, true);
            this.AddParameter("JOB_POSITION_ID", jobPositionID, true);
            this.AddParameter("BEGIN_DATE", beginRegisterDate, true);
            this.AddParameter("END_DATE", endRegisterDate, true);
            this.AddParameter("BEGIN_YIELD_RANGE", beginRange, true);
            this.AddParameter("END_YIELD_RANGE", endRange, true);
            this.AddParameter("LOGGED_PERSON_ID", loggedPersonID, true);
            // The name is encrypted before the search, as in GetCurrentIndicators and
            // GetMyVacancies. This variant sends no paging or key parameters.
            this.AddParameter("PERSON_NAME", this.VerifyEmptyString(GetEncryptFullName(personName)), true);
            this.AddParameter("COMPANY_ID", companyID, false);
            this.AddParameter("CAREER_ID", careerID, true);
            this.AddParameter("UNIVERSITY_ID", universityID, true);
            this.AddParameter("ALIAS", this.VerifyEmptyString(alias), true);
            this.AddParameter("SELECTED_COMPANIES", selectedCompanies, true);
            return GetData("Persona_GetFilteredPeople_Masive_SP");
        }

        /// <summary>
        /// Se actualizan los registros en la tabla nivel organizacional, cuando el desarrollo se hace sobre un nivel.
        /// </summary>
        /// <param name="companyID">Id de la compañia.</param>
        /// <param name="levelID">ID del nivel organizacional en desarrollo.</param>
        /// <param name="levelBased">ID con el nivel que se basa el desarrollo.</param>
        /// <param name="update">
        /// True: Actualiza los datos.
        /// False: Limpia los campos.
        /// </param>
        public void OrganizationLevel_Based(int companyID, int levelID, int? levelBased, Boolean update)
        {
            // Parameters are added without ResetParameters, so this method relies on the parameter
            // list state it is called with.
            this.AddParameter("BASED_ID_LEVEL", levelBased, true);
            this.AddParameter("NEW_LEVEL_ID", levelID, false);
            this.AddParameter("COMPANY_ID", companyID, false);
            this.AddParameter("UPDATE", update, false);
            this.ExecuteAction("OrganizationLevel_Based_SP");
        }

        /// <summary>
        /// Obtiene la edad de una persona por medio de la fecha de nacimiento.
        /// </summary>
        /// <param name="birthDay">Fecha de nacimiento de la persona, formato: mm/dd/aaaa.</param>
        /// <returns>Entero con la edad de la persona.</returns>
        public int GetAge(string birthDay)
        {
            // A null birth date yields 0 instead of an exception.
            if (birthDay == null)
                return 0;
            // The stored birth date is encrypted and is decrypted before parsing. DateTime.Parse
            // uses the current culture, so the decrypted text must match it, as in the documented
            // mm/dd/aaaa format.
            birthDay = Decrypt(birthDay);
            DateTime datNasciment = new DateTime();
            datNasciment = DateTime.Parse(birthDay);
            int iDiaNasciment = datNasciment.Day;
            int iMesNasciment = datNasciment.Month;
            int iAnyNasciment = datNasciment.Year;
            // Uses the server's local clock, so the age changes on the server's date, not the
            // user's.
            DateTime datActual = DateTime.Now;
            int iDiaActual = datActual.Day;
            int iMesActual = datActual.Month;
            int iAnyActual = datActual.Year;

            // Whole years are counted first, then one is taken off if this year's birthday has not
            // arrived yet. Born 15 Mar 1990: on 10 Mar 2024 the result is 34 - 1 = 33, and on 20
            // Mar 2024 it is 34.
            var iEdad = iAnyActual - iAnyNasciment;
            var age = iEdad;

            if (iMesNasciment == iMesActual && iDiaNasciment == iDiaActual)
                age = iEdad;
            else if (iMesNasciment > iMesActual)
                age = age - 1;
            else if (iAnyNasciment < iAnyActual && iMesNasciment == iMesActual && iDiaActual < iDiaNasciment)
                age = age - 1;
            else
                age = iEdad;
            return age;
        }

    }
}

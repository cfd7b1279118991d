/*
 * Drives a candidate personal-information form over an IPersonalInformationControlView and
 * ModelTracking. The constructor subscribes private handlers to five view events, and the caller
 * invokes Initialize to bind catalog lists on a first, non-postback request. Saving reads the
 * person from view properties and parses delimited language and nationality strings into entity
 * lists. Unless the form serves employees, it then updates the person record. When gender or birth
 * date changed, it recalculates the results of completed tests that depend on them, then
 * competences. VerifyExistingPerson checks for duplicates and is called directly rather than
 * through an event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;
using System.Data;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace Presenter.EnterpriseDesign.Catalogs
{
    public class PersonalInformationControlPresenter
    {
        private bool blnIsPostBack;
        private IPersonalInformationControlView objView;
        private ModelTracking objModel;

        /// <summary>
        /// Each handler is attached once per presenter instance; creating several presenters on the
        /// same view would attach the handlers again.
        /// </summary>
        public PersonalInformationControlPresenter(IPersonalInformationControlView view, bool isPostBack)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;

            objModel = new ModelTracking();

            objView.SearchDomainLevel += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.LanguageDomainLevelsSearchHandler(GetLanguageDomainLevels);
            objView.SavePersonalInformation += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.CandidateSaveHandler(SavePersonalInformation);
            objView.SearchCandidateLanguages += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.CandidateLanguagesSearchHandler(GetCandidateLanguages);
            objView.SearchCandidateNationalities += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.CandidateNationalitiesSearchHandler(GetCandidateNationalities);
            objView.SearchPersonalInformation += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SearchHandler(GetPersonalInformationBind);
        }
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // Catalogs bind only when the presenter was built with isPostBack false, so every
            // later Initialize call on a postback presenter does nothing.
            if (!blnIsPostBack)
            {
                GetMaritalStatus();
                GetNationalities();
                GetLanguages();
                GetSchoolingLevels();
                GetProfessionalCareers();
                GetUniversityBind();
            }
        }

        /// <summary>
        /// Builds a fresh Persona from the view on every access, with fixed flags marking a
        /// non-generic candidate outside HR. BirthdayDate and RegistrationDate are read through
        /// .Value, so a null in either throws InvalidOperationException. The birth date is stored
        /// as a short date string in the current culture's format.
        /// </summary>
        private Persona CurrentPerson
        {
            get
            {
                return new Persona
                {
                    id_persona = objView.PersonID,
                    id_ciudad_actual = objView.CurrentLocationID,
                    id_ciudad_institucion = objView.SchoolLocationID,
                    id_ciudad_nacimiento = objView.BirthPlaceID,
                    id_empresa = objView.CurrentCompany.CompanyID,
                    id_escolaridad = objView.SchoolingID,
                    id_estado_civil = objView.MaritalStatusID,
                    primer_nombre = objView.FirstName,
                    segundo_nombre = objView.MiddleName,
                    apellido_paterno = objView.FirstLastName,
                    apellido_materno = objView.SecondLastName,
                    bit_candidato = true,
                    bit_generico = false,
                    bit_reporte_normalizacion = false,
                    bit_RH = false,
                    correo_electronico = objView.Email,
                    curriculum = objView.Curriculum,
                    domicilio_actual = objView.CurrentAddress,
                    facebook = objView.FacebookAccount,
                    fecha_nacimiento = objView.BirthdayDate.Value.ToShortDateString(),
                    fecha_registro = objView.RegistrationDate.Value,
                    fotografia = objView.Photography,
                    identificador_personal = objView.PersonalIdentifier,
                    nombre_archivo = objView.CurriculumFileName,
                    numero_empleado = objView.EmployeeNumberID,
                    sexo = objView.Gender,
                    telefono_movil = objView.MobilePhone,
                    telefono_particular = objView.Phone,
                    twitter = objView.TwitterAccount,
                    ultima_empresa = objView.LastCompanyName,
                    ultimo_puesto = objView.LastJobPositionName,
                    institucion_educativa = objView.SchoolName,
                    id_universidad = objView.UniversityID,
                    carrera = objView.CareerName,
                    id_titulo_profesional = objView.ProfessionalCareerID,
                    referido_por= objView.ReferredBy
                };
            }
        }
        /// <summary>
        /// Gets the marital status.
        /// </summary>
        private void GetMaritalStatus()
        {
            objView.MaritalStatusBind(objModel.GetMaritalStatus(objView.LanguageID,null,true));
        }
        /// <summary>
        /// Gets the languages.
        /// </summary>
        private void GetLanguages()
        {
            objView.LanguagesBind(objModel.GetLanguages());
        }

        /// <summary>
        /// Handles the view's domain-level search; the view supplies the language id whose levels
        /// are bound.
        /// </summary>
        private void GetLanguageDomainLevels(int languageID)
        {
            objView.LanguageDomainLevelsBind(objModel.GetLanguageDomainLevels(languageID));
        }

        /// <summary>
        /// Gets the nationalities.
        /// </summary>
        private void GetNationalities()
        {
            objView.NationalitiesBind(objModel.GetNationalities(objView.LanguageID));
        }
        /// <summary>
        /// Gets the schooling levels.
        /// </summary>
        private void GetSchoolingLevels()
        {
            objView.SchoolingLevelsBind(objModel.GetSchoolingLevels());
        }

        /// <summary>
        /// Gets the professional careers.
        /// </summary>
        private void GetProfessionalCareers()
        {
            objView.ProfessionalCareersBind(objModel.GetCurrentCareers(objView.CurrentCompany.CompanyID));
        }

        /// <summary>
        /// Gets the universities.
        /// </summary>
        private void GetUniversityBind()
        {
            objView.UniversityBind(objModel.GetCurrentUniversityDictionary(objView.CurrentCompany.CompanyID));
        }

        /// <summary>
        /// Saves the personal information.
        /// </summary>
        private void SavePersonalInformation()
        {
            // The company id for competence calculation comes from CompanyIdCalculate, while the
            // rest of this class uses CompanyID.
            int cmpId = objView.CurrentCompany.CompanyIdCalculate;
            List<Idioma_Persona> Languages = new List<Idioma_Persona>();
            List<Persona_Nacionalidad> Nationalities = new List<Persona_Nacionalidad>();
            // LanguagesForSave holds rows separated by '|' and five comma-separated columns:
            // language id, evaluation id, score, native flag, percentage flag. For example,
            // "5,0,,true,false|3,2,80,false,true" yields language 5 with no evaluation or score,
            // native; and language 3 with evaluation 2, score 80, percentage.
            if (!objView.LanguagesForSave.Equals(string.Empty))
            {
                Languages = new List<Idioma_Persona>();
                string[] rows = objView.LanguagesForSave.Split('|');
                foreach (string languageRow in rows)
                {
                    string[] columns = languageRow.Split(',');
                    Idioma_Persona language = new Idioma_Persona();
                    language.id_persona = objView.PersonID;
                    language.id_idioma = int.Parse(columns[0]);
                    // An evaluation of "0" or an empty column is stored as null rather than zero;
                    // any other non-numeric text throws FormatException.
                    language.id_evaluacion = (columns[1].Equals("0") || columns[1].Equals(string.Empty)) ? (int?)null : int.Parse(columns[1]);
                    language.puntaje = (columns[2].Equals(string.Empty)) ? (int?)null : int.Parse(columns[2]);
                    // bool.Parse accepts "true" or "false" in any letter case and throws on
                    // anything else, including an empty column.
                    language.EsNativo = bool.Parse(columns[3]);
                    language.EsPorcentaje = bool.Parse(columns[4]);
                    Languages.Add(language);
                }
            }

            // NationalitiesForSave is a '|' separated list of nationality ids, for example "4|9"
            // gives two rows for the current person; an empty string leaves the list empty.
            if (!objView.NationalitiesForSave.Equals(string.Empty))
            {
                Nationalities = new List<Persona_Nacionalidad>();
                string[] rows = objView.NationalitiesForSave.Split('|');
                foreach (string row in rows)
                {
                    Persona_Nacionalidad nationality = new Persona_Nacionalidad();
                    nationality.id_persona = objView.PersonID;
                    nationality.id_nacionalidad = int.Parse(row);
                    Nationalities.Add(nationality);
                }
            }
            // In employee mode the person is not updated, yet the test recalculation below still
            // runs if gender or birth date changed.
            if (!objView.UseForEmployees)
                objModel.UpdatePersonalInformation(CurrentPerson, Languages, Nationalities);

            // Only completed tests are recalculated, and each code is tied to one change. P14,
            // P10, P2, P8 and P7 react to a gender change, while P5, P9 and P15 react to a
            // birth-date change. If several completed rows carry the same code, the last one's
            // id_examen_persona is used.
            if (objView.ChangeGender || objView.ChangeBirthDay)
            {
                bool blnP10, blnP14, blnP2, blnP5, blnP9, blnP8, blnP7, blnP15;
                blnP10 = blnP14 = blnP2 = blnP5 = blnP9 = blnP8 = blnP7 = blnP15 = false;
                int intP10, intP14, intP2, intP5, intP9, intP8, intP7, intP15;
                intP10 = intP14 = intP2 = intP5 = intP9 = intP8 = intP7 = intP15 = 0;

                // Reads every test code of the current person process; rows need the columns
                // abreviatura, completada and id_examen_persona.
                DataTable tblCodes = objModel.GetAllTestCodes(this.objView.PersonProcessID, string.Empty);
                foreach (DataRow objCode in tblCodes.Rows)
                {
                    if (objCode["abreviatura"].ToString() == "P14" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeGender)
                    { blnP14 = true; intP14 = Convert.ToInt32(objCode["id_examen_persona"]); }

                    else if (objCode["abreviatura"].ToString() == "P10" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeGender)
                    { blnP10 = true; intP10 = Convert.ToInt32(objCode["id_examen_persona"]); }

                    else if (objCode["abreviatura"].ToString() == "P2" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeGender)
                    { blnP2 = true; intP2 = Convert.ToInt32(objCode["id_examen_persona"]); }

                    else if (objCode["abreviatura"].ToString() == "P5" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeBirthDay)
                    { blnP5 = true; intP5 = Convert.ToInt32(objCode["id_examen_persona"]); }

                    else if (objCode["abreviatura"].ToString() == "P9" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeBirthDay)
                    { blnP9 = true; intP9 = Convert.ToInt32(objCode["id_examen_persona"]); }

                    else if (objCode["abreviatura"].ToString() == "P8" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeGender)
                    { blnP8 = true; intP8 = Convert.ToInt32(objCode["id_examen_persona"]); }

                    else if (objCode["abreviatura"].ToString() == "P7" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeGender)
                    { blnP7 = true; intP7 = Convert.ToInt32(objCode["id_examen_persona"]); }
                    else if (objCode["abreviatura"].ToString() == "P15" && Convert.ToBoolean(objCode["completada"]) && objView.ChangeBirthDay)
                    { blnP15 = true; intP15 = Convert.ToInt32(objCode["id_examen_persona"]); }
                }
                // The performance cap is fetched for the current company whenever this block runs,
                // but only the P2 calculation uses it.
                int intTopeLimite = objModel.ObtenerTopeRendimiento(objView.CurrentCompany.CompanyID);
                if(blnP14)
                    new InteractiveBusinessComponent().CalculateP14Results(intP14, objView.PersonProcessID);
                if (blnP10)
                    new InteractiveBusinessComponent().CalculateP10Results(intP10, objView.PersonProcessID);

                if (blnP2)
                    new InteractiveBusinessComponent().CalculateP2Results(intP2, objView.PersonProcessID, intTopeLimite);

                if (blnP5)
                    new InteractiveBusinessComponent().CalculateP5Results(intP5, objView.PersonProcessID);

                if (blnP9)
                    new InteractiveBusinessComponent().CalculateP9Results(intP9, objView.PersonProcessID);

                if (blnP8)
                    new InteractiveBusinessComponent().CalculateP8Results(intP8, objView.PersonProcessID);

                if (blnP7)
                    new InteractiveBusinessComponent().CalculateP7Results(intP7, objView.PersonProcessID);
                if (blnP15)
                    new InteractiveBusinessComponent().CalculateP15Results(intP15, objView.PersonProcessID);

                // Competences are recalculated when any test other than P14 was recalculated, so a
                // gender change that only matched P14 does not trigger it.
                if (blnP10 || blnP2 || blnP5 || blnP9 || blnP8 || blnP7 || blnP15)
                    new ModelCompetences().CalculateCompetencesResults(objView.PersonProcessID, cmpId, false);
            }


            // Rebinding goes through Initialize, so it only happens when the presenter was created
            // with isPostBack false.
            Initialize();
        }

        /// <summary>
        /// Recalculates P10 results for the given exam id under the view's current person process.
        /// </summary>
        private void ActualizarResultadosCP(int ExamId)
        {
            new InteractiveBusinessComponent().CalculateP10Results(ExamId, objView.PersonProcessID);
        }

        /// <summary>
        /// Gets the candidate nationalities.
        /// </summary>
        private void GetCandidateNationalities()
        {
            objView.NationalitiesSource = objModel.GetNationalitiesInformation(objView.PersonID, objView.LanguageID);
        }
        /// <summary>
        /// Gets the candidate languages.
        /// </summary>
        private void GetCandidateLanguages()
        {
            objView.LanguagesSource = objModel.GetLanguagesInformation(objView.PersonID, objView.LanguageID);
        }

        /// <summary>
        /// Queries people matching the view's identifier, names, birth date, email and gender
        /// within the current company. A null birth date is passed as null, otherwise it becomes a
        /// short date string as in CurrentPerson.
        /// </summary>
        public bool VerifyExistingPerson()
        {
            DataTable tblPerson=objModel.GetPersonalInformation(objView.PersonalIdentifier,objView.FirstName,objView.MiddleName,objView.FirstLastName,
                                                                objView.SecondLastName,objView.BirthdayDate == null ? null : ((DateTime)objView.BirthdayDate).ToShortDateString(),
                                                                objView.Email,objView.Gender,objView.CurrentCompany.CompanyID, null);
            if (tblPerson.Rows.Count > 0)
            {
                // Returns true when any returned row belongs to a different id_persona than the
                // view's PersonID. For example, with PersonID 12, rows with ids 12 and 40 give
                // true, and a lone row 12 gives false. In the identifier and email filters, single
                // quotes are doubled to fit DataTable.Select expression syntax.
                if (tblPerson.Select("id_persona <> " + objView.PersonID.ToString()).Length > 0)
                    return true;
                else if (tblPerson.Select("identificador_personal = '" + (objView.PersonalIdentifier ?? string.Empty).Replace("'", "''") + "' AND id_persona <> " + objView.PersonID.ToString()).Length > 0)
                    return true;
                else if (tblPerson.Select("correo_electronico = '" + (objView.Email ?? string.Empty).Replace("'", "''") + "' AND id_persona <> " + objView.PersonID.ToString()).Length > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private void GetPersonalInformationBind()
        {
            // Empty text filters and a null birth date leave the lookup bound to the current
            // company and the view's PersonID.
            objView.GetPersonalInformationBind(objModel.GetPersonalInformation(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, string.Empty, string.Empty, objView.CurrentCompany.CompanyID, objView.PersonID));
        }
    }
}

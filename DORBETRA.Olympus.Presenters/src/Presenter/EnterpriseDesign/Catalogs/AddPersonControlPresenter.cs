/*
 * Presenter for a form that registers or updates a person and links them to a hiring process,
 * either a vacancy or an event depending on the view's IsEvent flag. The constructor subscribes
 * handlers to the view's events, and Initialize fills the marital status, schooling, career and
 * university lists only on the first request. Handlers read their inputs from view properties and
 * write results back to them, so state is shared through the view: SavePersonalInformation stores
 * the PersonID that SavePersonProcess and the search handlers later read. All data access goes
 * through one ModelTracking instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Presenters.Utils;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Elrerio.Model;
using System.Security.Cryptography;

namespace Presenter.EnterpriseDesign.Catalogs
{
    public class AddPersonControlPresenter
    {
        #region Members

        private Boolean blnIsPostBack;
        private IAddPersonControlView objView;
        /// <summary>
        /// Created once in the constructor and used by every handler and public method.
        /// </summary>
        private ModelTracking objModel;

        /// <summary>
        /// Compared against the view's integer ActionType: 0 means a new record, 1 an update.
        /// </summary>
        private enum Actions
        {
            New = 0,
            Update = 1
        }

        #endregion

        #region Constructor's Region

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view"></param>
        public AddPersonControlPresenter(IAddPersonControlView view, Boolean isPostBack)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
            this.objModel = new ModelTracking();

            //--Da de alta o actualiza la solicitud referente al candidato
            this.objView.SavePersonalInformation += new CandidateSaveHandler(this.SavePersonalInformation);

            //--Da de alta o actualiza el proceso o vacante a la cual el candidado quiere atacar
            this.objView.SaveProcess += new PersonProcessSaveHandler(this.SavePersonProcess);

            // Fully qualified because this handler type lives in the JobDesign delegates
            // namespace, which is not imported.
            this.objView.OrgLevelGet += new DORBETRA.Olympus.Views.JobDesign.Delegates.OrganizationalLevelSearchHandler(GetOrganizationalLevel);
            this.objView.SearchPerson += new SearchHandler(this.SearchInformation);
            this.objView.PersonalInformationGet += new PersonalInformationGet(this.GetPersonalInformation);
            //--Obtiene la lista de Procesos
            this.objView.SearchProcesses += new SearchHandler(this.GetProcessesList);
            //--Obtiene la vacantes o eventos, dependiendo de la variable IsEvent
            this.objView.SearchProcessResources += new SearchHandler(this.GetProcessResources);
            //--Obtiene la información de la vacante o evento, dependiendo de la variable IsEvent
            this.objView.SearchVacancyInformation += new SearchHandler(this.SearchVacancyInformation);
            //--Verifica si la persona existe
            this.objView.VerifyExistingPerson += new SearchHandler(this.VerifyExistingPerson);
            //--Obtiene los segmentos
            this.objView.SearchSegments += new SearchHandler(this.GetSegmentProfile);
        }

        #endregion

        #region Methods

        public void Initialize()
        {
            // On postbacks none of the four lists is rebound here.
            if (!this.blnIsPostBack)
            {
                this.GetMaritalStatus();
                this.GetSchoolingLevels();
                this.GetProfessionalCareers();
                this.GetUniversity();
            }
        }

        private void GetMaritalStatus()
        {
            // Filtered by the view's LanguageID; careers and universities below are filtered by
            // company instead.
            this.objView.MaritalStatusBind(this.objModel.GetMaritalStatus(this.objView.LanguageID, null, true));
        }

        private void GetSchoolingLevels()
        {
            this.objView.SchoolingLevelsBind(this.objModel.GetSchoolingLevels());
        }

        private void GetProfessionalCareers()
        {
            this.objView.ProfessionalCareersBind(this.objModel.GetCurrentCareers(this.objView.CurrentCompany.CompanyID));
        }

        private void GetUniversity()
        {
            this.objView.UniversityBind(this.objModel.GetCurrentUniversityDictionary(this.objView.CurrentCompany.CompanyID));
        }

        /// <summary>
        /// Da de Alta o Actualiza la información de la personal
        /// </summary>
        private void SavePersonalInformation()
        {
            
            // Builds a full Persona from the view; fields the form does not collect, such as
            // employee number, photo and resume, are set to null, and the HR, authorization and
            // normalization flags to false.
            var objPersona = new Persona();

            // Only an update carries the existing id; for a new record the id is not assigned from
            // the view.
            if (objView.ActionType == (int)Actions.Update)
                objPersona.id_persona = objView.PersonID;

            objPersona.id_ciudad_nacimiento = this.objView.BirthPlaceID;            
            objPersona.id_estado_civil = this.objView.MaritalStatusID;
            objPersona.id_ciudad_actual = this.objView.CurrentLocationID;
            objPersona.id_escolaridad = this.objView.SchoolingID;
            objPersona.id_ciudad_institucion = this.objView.SchoolLocationID; 
            objPersona.numero_empleado = null;
            objPersona.identificador_personal = objView.PersonalIdentifier;
            objPersona.primer_nombre = objView.FirstName;
            objPersona.segundo_nombre = objView.MiddleName;
            objPersona.apellido_paterno = objView.FirstLastName;
            objPersona.apellido_materno = objView.SecondLastName;
            objPersona.sexo = objView.Gender;
            // Requires a birthday: if BirthdayDate has no value, .Value throws
            // InvalidOperationException. The date is stored as short-date text in the current
            // culture's format.
            objPersona.fecha_nacimiento = this.objView.BirthdayDate.Value.ToShortDateString();
            objPersona.correo_electronico = this.objView.Email;
            objPersona.ultimo_puesto = null;
            objPersona.ultima_empresa = null;
            objPersona.telefono_particular = this.objView.PhoneNumber;
            objPersona.telefono_movil = this.objView.MobilePhoneNumber;
            objPersona.domicilio_actual = this.objView.CurrentAddress;
            // Registration time is the server's local clock at save time.
            objPersona.fecha_registro = DateTime.Now;
            objPersona.fotografia = null;
            objPersona.curriculum = null;
            // Candidate flag comes from the view, and the person is tied to the current company.
            objPersona.bit_candidato = this.objView.IsCandidate;
            objPersona.id_empresa = this.objView.CurrentCompany.CompanyID;
            objPersona.bit_RH = false;
            objPersona.bit_generico = null;
            objPersona.bit_autoriza = false;
            objPersona.bit_reporte_normalizacion = false;
            objPersona.facebook = this.objView.FacebookAccount;
            objPersona.twitter = this.objView.TwitterAccount;
            objPersona.nombre_archivo = string.Empty;                                    
            // Zero and null both become null, so 0 is never stored as a career id; e.g. 5 stays 5.
            objPersona.id_titulo_profesional = this.objView.ProfessionalCareerID != 0 && this.objView.ProfessionalCareerID != null ? this.objView.ProfessionalCareerID : null;
            objPersona.carrera = this.objView.CareerName;
            objPersona.id_universidad = this.objView.UniversityID;
            objPersona.institucion_educativa = this.objView.SchoolName;
            objPersona.referido_por = this.objView.ReferredBy;
            // The model returns the saved record; its id is written back to the view so later
            // steps such as SavePersonProcess use it.
            var objResult = this.objModel.UpdatePersonalInformation(objPersona, null, null);

            this.objView.PersonID = objResult.id_persona;
        }

        /// <summary>
        /// Da de Alta o Actualiza el Proceso de la Persona
        /// </summary>
        private void SavePersonProcess()
        {
            // Both branches call the same eight-argument save but differ in the fourth and fifth
            // arguments: events pass ProcessResourceID and the current user's person id, vacancies
            // pass JobPositionID and ProcessResourceID.
            if (this.objView.IsEvent)
            {
                // The model's returned id overwrites the view's PersonProcessID.
                this.objView.PersonProcessID = this.objModel.PersonProcessSave(this.objView.PersonProcessID,
                                                                            this.objView.PersonID,
                                                                            this.objView.ProcessID,
                                                                            this.objView.ProcessResourceID,
                                                                            this.objView.CurrentUser.Id_Persona,
                                                                            this.objView.ActionType,
                                                                            this.objView.PersonProcessIDCopy,
                                                                            this.objView.IsBilingue);
            }
            else
            {
                this.objView.PersonProcessID = this.objModel.PersonProcessSave(this.objView.PersonProcessID,
                                                                            this.objView.PersonID,
                                                                            this.objView.ProcessID,
                                                                            this.objView.JobPositionID,
                                                                            this.objView.ProcessResourceID,
                                                                            this.objView.ActionType,
                                                                            this.objView.PersonProcessIDCopy,
                                                                            this.objView.IsBilingue);
            }
        }

        private void GetOrganizationalLevel()
        {
            var result = new DataTable();

            // Events look up the level by ProcessResourceID and vacancies by ProcessID; the other
            // id is passed as null.
            if (this.objView.IsEvent)
                result = this.objModel.GetOrganizationalLevelByPosition(this.objView.CurrentCompany.CompanyID,
                                                                        this.objView.ProcessResourceID,
                                                                        null,
                                                                        this.objView.IsEvent);
            else
                result = this.objModel.GetOrganizationalLevelByPosition(this.objView.CurrentCompany.CompanyID,
                                                                        null,
                                                                        this.objView.ProcessID,
                                                                        this.objView.IsEvent);

            // Only the first row is read; with no rows OrgLevel and the two flags keep their
            // earlier values. Each cell is converted to text and parsed, so a DBNull cell becomes
            // empty text and makes Parse throw.
            if (result.Rows.Count > 0)
            {
                this.objView.OrgLevel = int.Parse(Convert.ToString(result.Rows[0][0]));
                this.objView.UseCleaverOperario = Boolean.Parse(Convert.ToString(result.Rows[0][1]));
                this.objView.IsOrgLevelBiligual = Boolean.Parse(Convert.ToString(result.Rows[0][2]));
            }

        }

        /// <summary>
        /// Searches by NameToSearch in the current company, passing the current user's person id.
        /// </summary>
        private void SearchInformation()
        {            
            var result = this.objModel.SearchPerson(null,
                                                    null,
                                                    this.objView.CurrentCompany.CompanyID,
                                                    this.objView.NameToSearch,
                                                    this.objView.CurrentUser.Id_Persona);

            // A single match also selects that person: PersonID, PersonProcessID and
            // IsClosedProcess are taken from the row, and the direct casts throw
            // InvalidCastException if the columns are not int and bool. IsClosedProcess is read
            // from the proceso_activo column.
            if (result.Rows.Count == 1)
            {
                this.objView.PersonID = (int)result.Rows[0]["id_persona"];
                this.objView.PersonProcessID = (int)result.Rows[0]["id_persona_proceso"];
                this.objView.IsClosedProcess = (Boolean)result.Rows[0]["proceso_activo"];
                this.objView.GetSearchResultsBind(result);
                return;
            }
            // Zero or several matches only bind the result list, leaving the selected ids
            // unchanged.
            this.objView.GetSearchResultsBind(result);
        }

        private void GetPersonalInformation()
        {
            // Looks up by the ids already on the view with an empty name, unlike
            // SearchInformation, which searches by name only.
            var result = this.objModel.SearchPerson(this.objView.PersonProcessID,
                                                        this.objView.PersonID,
                                                        this.objView.CurrentCompany.CompanyID,
                                                        string.Empty,
                                                        this.objView.CurrentUser.Id_Persona);

            this.objView.GetPersonalInformationBind(result);
        }

        /// <summary>
        /// Verifica si la persona ya existe
        /// </summary>
        private void VerifyExistingPerson()
        {
            var result = new DataTable();

            // Companies with SchemaCentralCorp use the corporate lookup, which takes the nullable
            // birthday as is; the other lookup takes it as short-date text or null and is scoped
            // to the company ID.
            if (this.objView.CurrentCompany.SchemaCentralCorp)
            {
                result = this.objModel.GetPersonalInformationSchemaCorp(
                                                    this.objView.PersonalIdentifier,
                                                    this.objView.FirstName,
                                                    this.objView.MiddleName,
                                                    this.objView.FirstLastName,
                                                    this.objView.SecondLastName,
                                                    this.objView.BirthdayDate,
                                                    this.objView.Email,
                                                    this.objView.Gender,
                                                    null, null);
            }
            else
            {
                result = this.objModel.GetPersonalInformation(this.objView.PersonalIdentifier,
                                                                    this.objView.FirstName,
                                                                    this.objView.MiddleName,
                                                                    this.objView.FirstLastName,
                                                                    this.objView.SecondLastName,
                                                                    (this.objView.BirthdayDate == null) ? null : this.objView.BirthdayDate.Value.ToShortDateString(),
                                                                    this.objView.Email,
                                                                    this.objView.Gender,
                                                                    this.objView.CurrentCompany.CompanyID, null);
            }

            // Only new records report duplicates: with any match the candidates are bound and
            // IsExistingPerson becomes true, with none it becomes false. For updates the lookup
            // runs but the view is not changed.
            if (this.objView.ActionType == (int)Actions.New)
            {
                if (result.Rows.Count > 0)
                {
                    this.objView.GetSearchResultsBind(result);
                    this.objView.IsExistingPerson = true;
                }
                else
                    this.objView.IsExistingPerson = false;
            }
        }

        private void GetProcessesList()
        {
            // Vacancies are listed from GetVacancies filtered by PersonForProcessList; events use
            // GetEvents, which gets 0 when PersonForProcessList has no value.
            if (!this.objView.IsEvent)
                this.objView.BindProcesses(this.objModel.GetVacancies(this.objView.CurrentCompany.CompanyID, 1, null, this.objView.PersonForProcessList, false, false, ""));
            else
                this.objView.BindProcesses(this.objModel.GetEvents(this.objView.PersonForProcessList != null ? this.objView.PersonForProcessList.Value : 0, this.objView.CurrentCompany.CompanyID, ""));
        }

        private void GetProcessResources()
        {
            // Vacancies load recruiters for the chosen ProcessID; events load job positions
            // filtered by ForConsultancy and SegmentID.
            if (!this.objView.IsEvent)
                this.objView.BindProcessResources(this.objModel.GetRecruitersData(this.objView.CurrentCompany.CompanyID, this.objView.ProcessID));
            else
                this.objView.BindProcessResources(this.objModel.GetJobPositionsDDL(this.objView.CurrentCompany.CompanyID, null, null, null, this.objView.ForConsultancy, this.objView.SegmentID, ""));
        }

        private void SearchVacancyInformation()
        {
            // Fetches all vacancies and scans for the key matching ProcessID as text, e.g.
            // ProcessID 42 matches key "42"; the first match sets JobPositionID and stops the
            // loop, and no match leaves it unchanged.
            Dictionary<string, string> result = this.objModel.GetVacancies(this.objView.CurrentCompany.CompanyID, null, null, null, true, false, "");
            foreach (KeyValuePair<string, string> vacante in result)
            {
                if (vacante.Key == this.objView.ProcessID.ToString())
                {
                    this.objView.JobPositionID = this.objModel.GetJobPositionByVacancyID(Convert.ToInt32(vacante.Key));
                    break;
                }
            }
        }

        private void SetProcess()
        {
            this.objView.SetRblProcess();
        }

        /// <summary>
        /// Returns the model's answer on whether the user name exists in the current company.
        /// </summary>
        public Boolean ExistsUser(string userName)
        {
            return this.objModel.ExistUserName(userName, this.objView.CurrentCompany.CompanyID);
        }

        /// <summary>
        /// Passes the given company id straight to the model, not the view's current company.
        /// </summary>
        public void UpdateEvaluateLimit(int companyId)
        {
            this.objModel.UpdateParameterLimit(companyId);
        }

        private void GetSegmentProfile()
        {
            // Segments are scoped to the current company.
            this.objView.BindSegmentsList(this.objModel.GetSegments(this.objView.CurrentCompany.CompanyID));
        }

        #endregion

    }
}
